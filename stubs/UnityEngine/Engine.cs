// Stand-in for the Unity player loop: frames, script messages, timers, coroutines, scene loads
// and the host-facing calls (register and start a scene, step frames, reset between tests).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Timer { public float at; public MonoBehaviour owner; public string name; public Action action; }

		internal static readonly List<GameObject> s_Objects = new List<GameObject>();
		internal static readonly List<Object> s_DestroyQueue = new List<Object>();
		internal static readonly List<Timer> s_Timers = new List<Timer>();
		static readonly Dictionary<string, Action> s_Scenes = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly List<MonoBehaviour> s_StartQueue = new List<MonoBehaviour>();
		static string s_PendingScene;
		static bool s_Building;
		static int s_Frame;

		/// <summary>Every line the game sent to the player's eyes and ears, in order.</summary>
		public static readonly List<string> Lines = new List<string>();
		/// <summary>Exceptions thrown by scripts; Unity logs them and goes on, and so does this.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();
		public static Action<string> Output = Console.WriteLine;
		public static int frameCount { get { return s_Frame; } }
		public static IEnumerable<GameObject> Objects { get { return s_Objects.Where(g => !g.m_Destroyed); } }

		public static void Print(string line) { Lines.Add(line); Output?.Invoke(line); }

		public static void RegisterScene(string name, Action build) { s_Scenes[name] = build; }
		public static bool HasScene(string name) { return s_Scenes.ContainsKey(name); }

		/// <summary>Loads a scene now, as the player does at start.</summary>
		public static void StartScene(string name) { s_PendingScene = name; LoadPending(); }

		public static void Reset()
		{
			foreach (GameObject go in s_Objects.ToArray()) DestroyNow(go);
			s_Objects.Clear(); s_DestroyQueue.Clear(); s_Timers.Clear(); s_StartQueue.Clear();
			s_PendingScene = null; s_Frame = 0;
			Lines.Clear(); Errors.Clear();
			Time.Reset(); Input.EndFrame(); Screen.width = 1280; Screen.height = 800;
			PlayerPrefs.DeleteAll(); AudioListener.volume = 1f;
			Prime31.AdMobAndroid.Reset(); Prime31.GoogleIAB.Reset(); Prime31.GoogleIABManager.Reset();
			Advertisements.Advertisement.Reset(); CrossPlatformInput.Reset();
			Application.loadedLevelName = "";
		}

		public static void Run(float seconds)
		{
			int frames = Mathf.Max(1, Mathf.RoundToInt(seconds * 60f));
			for (int i = 0; i < frames; i++) Frame();
		}

		public static void Frame()
		{
			s_Frame++;
			Time.Advance();
			RunStarts();
			// FixedUpdate runs exactly once per frame here; Unity runs it on its fixed time step,
			// so a frame there may get none, one or several.
			ForEachScript("FixedUpdate");
			ForEachScript("Update");
			RunTimers();
			RunCoroutines();
			RunStarts();
			ForEachScript("LateUpdate");
			// OnGUI gets only a Layout pass and a Repaint pass here; Unity also calls it once for
			// each input event, such as a mouse down or a key press.
			Event.current = new Event { type = EventType.Layout };
			ForEachScript("OnGUI");
			Event.current = new Event { type = EventType.Repaint };
			ForEachScript("OnGUI");
			EndFrame();
		}

		static void EndFrame()
		{
			while (s_DestroyQueue.Count > 0)
			{
				Object[] queue = s_DestroyQueue.ToArray();
				s_DestroyQueue.Clear();
				foreach (Object o in queue) DestroyNow(o);
			}
			Input.EndFrame();
			CrossPlatformInput.EndFrame();
			if (s_PendingScene != null) LoadPending();
		}

		internal static void LoadScene(string name) { s_PendingScene = name; }

		static void LoadPending()
		{
			string name = s_PendingScene;
			s_PendingScene = null;
			foreach (GameObject go in s_Objects.Where(g => g.transform.parent == null && !g.m_Kept).ToArray()) DestroyNow(go);
			Application.loadedLevelName = name;
			Print("[scene] " + name);
			// By this point, every object that was not kept has already been destroyed. Unity
			// instead logs an error for a scene that is not in the build and leaves the current
			// scene loaded.
			if (!s_Scenes.TryGetValue(name, out Action build)) { Print("[scene] " + name + " is not in this build"); return; }
			int first = s_Objects.Count;
			s_Building = true;
			try { build(); } finally { s_Building = false; }
			GameObject[] made = s_Objects.Skip(first).ToArray();
			foreach (GameObject go in made)
				if (go.activeInHierarchy) foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>()) Wake(mb);
		}

		internal static void Added(Component c)
		{
			if (s_Building || !(c is MonoBehaviour mb) || !c.gameObject.activeInHierarchy) return;
			Wake(mb);
		}

		static void Wake(MonoBehaviour mb)
		{
			if (mb.m_Destroyed || !mb.gameObject.activeInHierarchy) return;
			if (!mb.m_Awoken) { mb.m_Awoken = true; Call(mb, "Awake", null); }
			if (mb.enabled && !mb.m_Destroyed) { mb.m_EnabledFrame = s_Frame; Call(mb, "OnEnable", null); QueueStart(mb); }
		}

		static void QueueStart(MonoBehaviour mb)
		{
			if (mb.m_Started || mb.m_StartPending) return;
			mb.m_StartPending = true;
			s_StartQueue.Add(mb);
		}

		static void RunStarts()
		{
			while (s_StartQueue.Count > 0)
			{
				MonoBehaviour[] queue = s_StartQueue.ToArray();
				s_StartQueue.Clear();
				foreach (MonoBehaviour mb in queue)
				{
					mb.m_StartPending = false;
					if (mb.m_Destroyed || mb.m_Started) continue;
					if (!mb.isActiveAndEnabled) continue;
					mb.m_Started = true;
					Call(mb, "Start", null);
				}
			}
		}

		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
			{
				if (nowActive) Wake(mb);
				else if (mb.m_Awoken && mb.enabled)
				{
					Call(mb, "OnDisable", null);
				}
				if (!nowActive) mb.StopAllCoroutines();
			}
			foreach (Transform child in go.transform.m_Children.ToArray())
				if (child.gameObject.m_ActiveSelf && !child.m_Destroyed) ActiveChanged(child.gameObject, nowActive);
		}

		internal static void EnabledChanged(MonoBehaviour mb, bool enabled)
		{
			if (!mb.m_Awoken) return;
			if (enabled) { mb.m_EnabledFrame = s_Frame; Call(mb, "OnEnable", null); QueueStart(mb); }
			else Call(mb, "OnDisable", null);
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj == null) return;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.m_Children.ToArray()) DestroyNow(child.gameObject);
				bool active = go.activeInHierarchy;
				foreach (Component c in go.m_Components.ToArray()) DestroyComponent(c, active);
				go.m_Destroyed = true;
				go.transform.parent?.m_Children.RemoveAll(t => ReferenceEquals(t, go.transform));
				s_Objects.RemoveAll(g => ReferenceEquals(g, go));
			}
			else if (obj is Component c && !(c is Transform))
			{
				DestroyComponent(c, c.gameObject.activeInHierarchy);
				c.gameObject.m_Components.RemoveAll(x => ReferenceEquals(x, c));
			}
			else if (!(obj is Component)) obj.m_Destroyed = true;
		}

		static void DestroyComponent(Component c, bool active)
		{
			if (c.m_Destroyed) return;
			if (c is MonoBehaviour mb)
			{
				if (active && mb.m_Awoken && mb.enabled) Call(mb, "OnDisable", null);
				if (mb.m_Awoken) Call(mb, "OnDestroy", null);
				mb.StopAllCoroutines();
				s_Timers.RemoveAll(t => t.owner == mb);
			}
			c.m_Destroyed = true;
		}

		static void ForEachScript(string message)
		{
			foreach (GameObject go in s_Objects.ToArray())
			{
				if (go.m_Destroyed || !go.activeInHierarchy) continue;
				foreach (Component c in go.m_Components.ToArray())
					if (c is MonoBehaviour mb && mb.m_Started && mb.enabled && !mb.m_Destroyed && go.activeInHierarchy
						&& !(message == "Update" && mb.m_EnabledFrame == s_Frame))
						Call(mb, message, null, false);
			}
		}

		static void RunTimers()
		{
			while (true)
			{
				Timer due = s_Timers.Where(t => t.at <= Time.time + 1e-5f).OrderBy(t => t.at).FirstOrDefault();
				if (due == null) return;
				s_Timers.Remove(due);
				if (due.owner is null || !due.owner.m_Destroyed) due.action();
			}
		}

		static void RunCoroutines()
		{
			foreach (GameObject go in s_Objects.ToArray())
				foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
					foreach (Coroutine co in mb.m_Coroutines.ToArray())
						if (!co.m_Done && co.m_WaitUntil <= Time.time + 1e-5f && co.m_StartFrame < s_Frame) Step(co);
		}

		internal static void Step(Coroutine co)
		{
			try
			{
				while (!co.m_Done)
				{
					if (co.m_Stack.Count == 0) { co.m_Done = true; co.m_Owner.m_Coroutines.Remove(co); return; }
					IEnumerator top = co.m_Stack.Peek();
					if (!top.MoveNext()) { co.m_Stack.Pop(); continue; }
					object current = top.Current;
					if (current is IEnumerator nested) { co.m_Stack.Push(nested); continue; }
					co.m_StartFrame = s_Frame;
					// Any yield other than WaitForSeconds or a nested enumerator resumes on the
					// next frame, after Update. In Unity, WaitForEndOfFrame resumes in the same
					// frame, and a yielded Coroutine or AsyncOperation waits until it finishes.
					co.m_WaitUntil = current is WaitForSeconds w ? Time.time + w.m_Seconds : 0f;
					return;
				}
			}
			catch (Exception e) { co.m_Done = true; co.m_Owner.m_Coroutines.Remove(co); Report(e); }
		}

		internal static MethodInfo FindMethod(Type type, string name)
		{
			if (s_Methods.TryGetValue((type, name), out MethodInfo m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
			return s_Methods[(type, name)] = m;
		}

		/// <summary>Calls a script's message by name, private too; a missing one is skipped.</summary>
		public static void Call(MonoBehaviour mb, string method, object arg) { Call(mb, method, arg, true); }

		static void Call(MonoBehaviour mb, string method, object arg, bool withArg)
		{
			MethodInfo m = FindMethod(mb.GetType(), method);
			if (m == null) return;
			ParameterInfo[] ps = m.GetParameters();
			object[] args = ps.Length == 0 ? null : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
			try
			{
				object result = m.Invoke(mb, args);
				// Any message that returns an enumerator, Update included, becomes a coroutine
				// here; Unity does this for Start and some event messages, but not for Update.
				if (result is IEnumerator routine) mb.StartCoroutine(routine);
			}
			catch (TargetInvocationException e) { Report(e.InnerException); }
		}

		static void Report(Exception e)
		{
			Errors.Add(e);
			Print("[error] " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim());
		}

		/// <summary>Instantiate: clones the hierarchy and points references inside it at the clone.</summary>
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject root = CloneTree(source, null, map);
			root.name = source.name + "(Clone)";
			if (position.HasValue) root.transform.position = position.Value;
			if (rotation.HasValue) root.transform.rotation = rotation.Value;
			foreach (var pair in map.ToArray())
				if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
			if (!s_Building)
				foreach (Transform t in root.transform.SelfAndDescendants().ToArray())
					if (t.gameObject.activeInHierarchy) foreach (MonoBehaviour mb in t.gameObject.GetComponents<MonoBehaviour>()) Wake(mb);
			return map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer };
			copy.m_ActiveSelf = source.m_ActiveSelf;
			map[source] = copy; map[source.transform] = copy.transform;
			if (parent != null) copy.transform.SetParent(parent, false);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.m_Components)
			{
				if (c is Transform || c.m_Destroyed) continue;
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.m_GameObject = copy;
				copy.m_Components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in source.transform.m_Children.ToArray()) CloneTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Behaviour b) ((Behaviour)to).SetEnabledSilently(b.enabled);
			// Every instance field is copied here, private and non-serialized ones too. Unity's
			// Instantiate copies only serialized fields, so a private field of a clone there keeps
			// its initializer value.
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(to, Remap(f.GetValue(from), map));
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o) return map.TryGetValue(o, out Object n) ? n : o;
			if (value is Array a && !(value is string))
			{
				Array copy = (Array)a.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType)
			{
				var copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(Remap(item, map));
				return copy;
			}
			return value;
		}
	}
}
