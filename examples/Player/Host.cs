// The host: Unity's part and no more. It builds a scene's objects (Scenes.cs), starts a scene,
// runs frames at 60 a second and hands the scripts the typed input, one command a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;

public static class Host
{
	/// <summary>Resets the engine and the game's shared state, registers the scenes and starts one game.</summary>
	public static void Start(string game)
	{
		Engine.Reset();
		ResetStatics();
		UnityEngine.Random.InitState(1);
		Scenes.Register();
		Engine.StartScene(game == "bull" ? "Boot" : "Splash");
	}

	static Dictionary<FieldInfo, object> s_FirstValues;

	/// <summary>The game's static fields back to their first values, as in a new process.</summary>
	static void ResetStatics()
	{
		if (s_FirstValues == null)
		{
			s_FirstValues = new Dictionary<FieldInfo, object>();
			foreach (Type t in typeof(GameplayManager).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
			{
				RuntimeHelpers.RunClassConstructor(t.TypeHandle);
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsLiteral && !f.IsInitOnly) s_FirstValues[f] = f.GetValue(null);
			}
		}
		foreach (var first in s_FirstValues) first.Key.SetValue(null, first.Value);
	}

	public static void Run(TextReader input)
	{
		string line;
		while ((line = input.ReadLine()) != null)
		{
			int comment = line.IndexOf(" #");
			line = (comment >= 0 ? line.Substring(0, comment) : line).Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			if (line == "quit") break;
			Execute(line);
		}
		foreach (GameObject go in Engine.Objects.ToArray()) go.SendMessage("OnApplicationQuit");
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static GameObject Named(string name)
	{
		GameObject go = GameObject.Find(name) ?? Engine.Objects.FirstOrDefault(g => g.name == name);
		if (go == null) Engine.Print("[host] no object named " + name);
		return go;
	}

	public static void Execute(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string rest = words.Length > 1 ? line.Substring(line.IndexOf(' ') + 1).Trim() : "";
		GameObject a, b;
		switch (words[0])
		{
			case "wait": Engine.Run(Number(words[1])); break;
			case "tap":
				Input.PressMouse(new Vector2(Number(words[1]), Number(words[2])));
				Engine.Frame();
				break;
			case "click":
				if ((a = Named(rest)) == null) break;
				GUITexture gui = a.GetComponent<GUITexture>();
				if (gui) Input.PressMouse(gui.GetScreenRect().center);
				else Input.PressMouse(new Vector2(Screen.width / 2f, Screen.height / 2f));
				a.SendMessage("OnMouseDown");
				Engine.Frame();
				break;
			case "key":
				Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
				Engine.Frame();
				break;
			case "axis": CrossPlatformInput.SetAxis(words[1], Number(words[2])); break;
			case "button": CrossPlatformInput.PressButton(words[1]); Engine.Frame(); break;
			case "call": Call(words[1], words.Length > 2 ? string.Join(" ", words.Skip(2)) : null); break;
			case "hit":
				if ((a = Named(words[1])) == null || (b = Named(words[2])) == null) break;
				Collide(a, b, "OnCollisionEnter");
				int frames = words.Length > 3 ? Mathf.RoundToInt(Number(words[3]) * 60f) : 0;
				for (int i = 0; i < frames && a && b; i++) { Collide(a, b, "OnCollisionStay"); Engine.Frame(); }
				if (frames == 0) Engine.Frame();
				break;
			case "enter":
				if ((a = Named(words[1])) == null || (b = Named(words[2])) == null) break;
				if (Collider(a).enabled && Collider(b).enabled)
				{
					a.SendMessage("OnTriggerEnter", Collider(b));
					b.SendMessage("OnTriggerEnter", Collider(a));
				}
				Engine.Frame();
				break;
			case "open": if ((a = Engine.Objects.FirstOrDefault(g => g.name == rest)) != null) a.SetActive(true); else Engine.Print("[host] no object named " + rest); break;
			case "prefs":
				foreach (var pair in PlayerPrefs.All.OrderBy(p => p.Key)) Engine.Print("[pref] " + pair.Key + " = " + pair.Value);
				break;
			case "pref":
				string value = string.Join(" ", words.Skip(2));
				if (value.StartsWith("\"")) PlayerPrefs.SetString(words[1], value.Trim('"'));
				else PlayerPrefs.SetInt(words[1], int.Parse(value));
				break;
			case "show": if ((a = Named(rest)) != null) Show(a); break;
			case "scene":
				Engine.Print("[scene] " + Application.loadedLevelName + ": " + string.Join(", ", Engine.Objects.Where(g => g.transform.parent == null && g.activeInHierarchy).Select(g => g.name)));
				break;
			default: Engine.Print("[host] unknown command " + words[0]); break;
		}
	}

	static Collider Collider(GameObject go) { return go.GetComponent<Collider>() ?? go.AddComponent<Collider>(); }

	/// <summary>A disabled collider touches nothing, so neither side hears of it.</summary>
	static void Collide(GameObject a, GameObject b, string message)
	{
		if (!Collider(a).enabled || !Collider(b).enabled) return;
		a.SendMessage(message, new Collision(Collider(b)));
		b.SendMessage(message, new Collision(Collider(a)));
	}

	static void Call(string target, string arg)
	{
		int dot = target.LastIndexOf('.');
		GameObject go = dot > 0 ? Named(target.Substring(0, dot)) : null;
		if (go == null) return;
		string method = target.Substring(dot + 1);
		foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
		{
			MethodInfo m = mb.GetType().GetMethods().FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (arg == null ? 0 : 1));
			if (m == null) continue;
			object value = arg == null ? null : m.GetParameters()[0].ParameterType == typeof(string) ? arg : Convert.ChangeType(arg, m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture);
			m.Invoke(mb, value == null ? null : new[] { value });
			Engine.Frame();
			return;
		}
		Engine.Print("[host] no script on " + go.name + " has " + method);
	}

	static void Show(GameObject go)
	{
		Engine.Print("[show] " + go.name + (go.activeInHierarchy ? " active" : " inactive") + " at " + go.transform.position + " tag " + go.tag);
		foreach (Component c in go.GetComponents<Component>())
		{
			if (c is Transform) continue;
			var fields = c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
				.Where(f => !f.Name.Contains("<")).Select(f => f.Name + "=" + Describe(f.GetValue(c)));
			Engine.Print("[show]   " + c.GetType().Name + (c is Behaviour bh && !bh.enabled ? " (disabled)" : "") + ": " + string.Join(" ", fields));
		}
	}

	static string Describe(object v)
	{
		if (v is UnityEngine.Object o) return o ? o.name : "null";
		if (v is string s) return "\"" + s + "\"";
		if (v is ICollection list) return "[" + list.Count + "]";
		return v == null ? "null" : v.ToString();
	}
}
