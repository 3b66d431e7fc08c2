// Stand-in for the iTween animation library and its iTweenPath editor component. Each tween is
// an iTween component on the tweened object: it waits out its delay, runs for its time (straight
// line, whatever the ease type), sends oncomplete and removes itself. Destroying or disabling the
// component stops or pauses the tween. MoveTo/MoveFrom/MoveBy/ScaleTo/ScaleFrom/RotateBy/FadeTo.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic,
		easeInQuart, easeOutQuart, easeInOutQuart, easeInQuint, easeOutQuint, easeInOutQuint,
		easeInSine, easeOutSine, easeInOutSine, easeInExpo, easeOutExpo, easeInOutExpo,
		easeInCirc, easeOutCirc, easeInOutCirc, linear, spring, easeInBounce, easeOutBounce,
		easeInOutBounce, easeInBack, easeOutBack, easeInOutBack, easeInElastic, easeOutElastic,
		easeInOutElastic, punch
	}

	public string type;
	Hashtable m_Args;
	float m_Delay, m_Time, m_Elapsed;
	bool m_Running;
	bool m_Local;
	Vector3 m_From, m_To;
	Vector3[] m_Path;

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable(args.Length / 2);
		// An odd trailing argument is dropped silently here, while iTween's Hash logs an error and
		// returns null.
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void MoveBy(GameObject target, Hashtable args) { Launch(target, "moveby", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void RotateBy(GameObject target, Hashtable args) { Launch(target, "rotateby", args); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args); }

	/// <summary>Puts the object at the given values now and tweens it back to where it was.</summary>
	public static void MoveFrom(GameObject target, Hashtable args)
	{
		bool local = IsLocal(args);
		Vector3 original = local ? target.transform.localPosition : target.transform.position;
		Vector3 from = Target(args, "position", original);
		if (local) target.transform.localPosition = from; else target.transform.position = from;
		Hashtable back = (Hashtable)args.Clone();
		back.Remove("x"); back.Remove("y"); back.Remove("z");
		back["position"] = original;
		Launch(target, "move", back);
	}

	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		Vector3 original = target.transform.localScale;
		target.transform.localScale = Target(args, "scale", original);
		Hashtable back = (Hashtable)args.Clone();
		back.Remove("x"); back.Remove("y"); back.Remove("z");
		back["scale"] = original;
		Launch(target, "scale", back);
	}

	static void Launch(GameObject target, string type, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.type = type;
		tween.m_Args = args;
		tween.m_Delay = Number(args, "delay", 0f);
		// No speed argument is read: a tween always lasts its time, or one second when none is
		// given, whereas iTween can work out the time from a speed.
		tween.m_Time = Number(args, "time", 1f);
		tween.m_Local = IsLocal(args);
	}

	static bool IsLocal(Hashtable args) { return args["islocal"] is bool b && b; }
	static float Number(Hashtable args, string key, float fallback) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback; }

	/// <summary>The end values: a whole vector under key, then x, y and z one by one.</summary>
	static Vector3 Target(Hashtable args, string key, Vector3 current)
	{
		Vector3 v = args[key] is Vector3 whole ? whole : args[key] is Transform t ? t.position : current;
		if (args.ContainsKey("x")) v.x = Number(args, "x", 0f);
		if (args.ContainsKey("y")) v.y = Number(args, "y", 0f);
		if (args.ContainsKey("z")) v.z = Number(args, "z", 0f);
		return v;
	}

	Vector3 Position
	{
		get { return m_Local ? transform.localPosition : transform.position; }
		set { if (m_Local) transform.localPosition = value; else transform.position = value; }
	}

	void Begin()
	{
		m_Running = true;
		// A newer tween of the same kind takes over from one already running on the object.
		foreach (iTween other in GetComponents<iTween>())
			if (other != this && other.m_Running && other.type == type) Destroy(other);
		switch (type)
		{
			case "move":
				m_Path = m_Args["path"] as Vector3[];
				m_From = Position;
				m_To = m_Path != null ? m_Path.Last() : Target(m_Args, "position", m_From);
				break;
			case "moveby":
				m_From = Position;
				m_To = m_From + Target(m_Args, "amount", Vector3.zero);
				break;
			case "scale":
				m_From = transform.localScale;
				m_To = Target(m_Args, "scale", m_From);
				break;
			case "rotateby":
				m_From = transform.localEulerAngles;
				m_To = m_From + Target(m_Args, "amount", Vector3.zero) * 360f;
				break;
			case "fade":
				m_From = new Vector3(Alpha(), 0, 0);
				m_To = new Vector3(Number(m_Args, "a", Number(m_Args, "alpha", 0f)), 0, 0);
				break;
		}
	}

	void Update()
	{
		m_Elapsed += Time.deltaTime;
		if (m_Elapsed < m_Delay) return;
		if (!m_Running) Begin();
		float t = m_Time <= 0f ? 1f : Mathf.Clamp01((m_Elapsed - m_Delay) / m_Time);
		Apply(t);
		if (t < 1f) return;
		Destroy(this);
		if (m_Args["oncomplete"] is string message)
		{
			GameObject target = m_Args["oncompletetarget"] as GameObject ?? gameObject;
			target.SendMessage(message, m_Args["oncompleteparams"]);
		}
	}

	void Apply(float t)
	{
		Vector3 v = t < 1f ? Vector3.Lerp(m_From, m_To, t) : m_To;
		switch (type)
		{
			case "move":
				if (m_Path == null) { Position = v; break; }
				Vector3 at = PointOnPath(t);
				if (m_Args["orienttopath"] is bool orient && orient && t < 1f) transform.LookAt(PointOnPath(Mathf.Min(1f, t + 0.01f)));
				Position = at;
				break;
			case "moveby": Position = v; break;
			case "scale": transform.localScale = v; break;
			case "rotateby": transform.localEulerAngles = v; break;
			case "fade": SetAlpha(v.x); break;
		}
	}

	/// <summary>The point a share t of the way along the path, from where the object started.</summary>
	Vector3 PointOnPath(float t)
	{
		// The path is walked as straight segments at an even pace, from the object's start through
		// each node; iTween instead curves through the nodes on a spline.
		var points = new List<Vector3> { m_From };
		points.AddRange(m_Path);
		float total = 0f;
		for (int i = 1; i < points.Count; i++) total += Vector3.Distance(points[i - 1], points[i]);
		float left = t * total;
		for (int i = 1; i < points.Count; i++)
		{
			float d = Vector3.Distance(points[i - 1], points[i]);
			if (left <= d && d > 0f) return Vector3.Lerp(points[i - 1], points[i], left / d);
			left -= d;
		}
		return points.Last();
	}

	float Alpha()
	{
		if (GetComponent<GUITexture>() is GUITexture g) return g.color.a;
		if (GetComponent<GUIText>() is GUIText text) return text.color.a;
		if (GetComponent<Renderer>() is Renderer r) return r.material.color.a;
		return 1f;
	}

	void SetAlpha(float a)
	{
		foreach (GUITexture g in GetComponentsInChildren<GUITexture>()) g.color = new Color(g.color.r, g.color.g, g.color.b, a);
		foreach (GUIText g in GetComponentsInChildren<GUIText>()) g.color = new Color(g.color.r, g.color.g, g.color.b, a);
		foreach (Renderer r in GetComponentsInChildren<Renderer>()) r.material.color = new Color(r.material.color.r, r.material.color.g, r.material.color.b, a);
	}
}

/// <summary>A named path of nodes, set up in the scene; iTween.GetPath finds it by name.</summary>
public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	static iTweenPath Named(string requestedName)
	{
		return Engine.Objects.SelectMany(g => g.GetComponents<iTweenPath>()).FirstOrDefault(p => p.pathName.ToLower() == requestedName.ToLower());
	}

	public static Vector3[] GetPath(string requestedName)
	{
		iTweenPath path = Named(requestedName);
		if (path == null) { Debug.Log("No path with that name (" + requestedName + ") exists! Are you sure you wrote it correctly?"); return null; }
		return path.nodes.ToArray();
	}

	public static Vector3[] GetPathReversed(string requestedName)
	{
		Vector3[] path = GetPath(requestedName);
		if (path != null) Array.Reverse(path);
		return path;
	}
}
