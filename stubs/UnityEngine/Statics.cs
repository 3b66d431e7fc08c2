// Stand-in for Unity's static services: Time, Input, Screen, PlayerPrefs (kept in memory),
// Application, Debug, GUI, Resources, AudioListener, and the small types and attributes the game's
// scripts name. Input is set by the host for one frame; what a device would show goes to Engine.Print.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public const float FrameSeconds = 1f / 60f;
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float smoothDeltaTime { get { return deltaTime; } }
		/// <summary>
		/// Fixed at one frame's length and unchanged by timeScale here; Unity reports the real
		/// unscaled time of the last frame.
		/// </summary>
		public static float unscaledDeltaTime { get { return FrameSeconds; } }
		public static float timeScale { get; set; } = 1f;
		internal static void Advance() { deltaTime = FrameSeconds * timeScale; time += deltaTime; }
		internal static void Reset() { time = 0f; deltaTime = 0f; timeScale = 1f; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> s_Keys = new HashSet<KeyCode>();
		static readonly bool[] s_Mouse = new bool[3];
		static Touch[] s_Touches = new Touch[0];
		public static Vector3 mousePosition { get; private set; }
		/// <summary>
		/// The Down and held forms read the same flag, which EndFrame clears, so a press is seen
		/// for one frame by both; in Unity GetMouseButton and GetKey stay true while held.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return s_Mouse[button]; }
		public static bool GetMouseButton(int button) { return s_Mouse[button]; }
		public static bool GetKeyDown(KeyCode key) { return s_Keys.Contains(key); }
		public static bool GetKey(KeyCode key) { return s_Keys.Contains(key); }
		public static int touchCount { get { return s_Touches.Length; } }
		public static Touch[] touches { get { return (Touch[])s_Touches.Clone(); } }

		/// <summary>Host-facing: a mouse press at a pixel (origin bottom left) for the next frame.</summary>
		public static void PressMouse(Vector2 position) { mousePosition = position; s_Mouse[0] = true; }
		public static void MoveMouse(Vector2 position) { mousePosition = position; }
		/// <summary>Host-facing: a key held down for the next frame.</summary>
		public static void PressKey(KeyCode key) { s_Keys.Add(key); }
		internal static void EndFrame() { s_Keys.Clear(); Array.Clear(s_Mouse, 0, 3); s_Touches = new Touch[0]; }
	}

	public enum KeyCode { None, Escape, UpArrow, DownArrow, LeftArrow, RightArrow, Space, Return, W, A, S, D }
	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 800;
		public static int sleepTimeout { get; set; }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();
		public static IEnumerable<KeyValuePair<string, object>> All { get { return s_Values; } }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return s_Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static void SetInt(string key, int value) { s_Values[key] = value; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return s_Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetString(string key, string value) { s_Values[key] = value; }
		public static bool HasKey(string key) { return s_Values.ContainsKey(key); }
		public static void DeleteAll() { s_Values.Clear(); }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static bool isEditor { get { return false; } }
		public static void LoadLevel(string name) { Engine.LoadScene(name); }
		public static void OpenURL(string url) { Engine.Print("[url] " + url); }
		public static float GetStreamProgressForLevel(string levelName) { return Engine.HasScene(levelName) ? 1f : 0f; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print("[log] " + message); }
	}

	public static class Resources
	{
		/// <summary>
		/// Any path gives a new Texture2D named after it in this stub, unlike Unity, which returns
		/// null when no asset is found at the path.
		/// </summary>
		public static Object Load(string path) { return new Texture2D { name = path }; }
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1f;
	}

	public enum Space { World, Self }
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }
	public enum EventType { Layout, Repaint }
	public class Event
	{
		public static Event current;
		public EventType type;
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	public class GUIStyle { public int fontSize; }
	public class GUISkin : Object { public GUIStyle label = new GUIStyle(); }

	/// <summary>Immediate-mode GUI: draws nothing, keeps the values the scripts set.</summary>
	public static class GUI
	{
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static Color color { get; set; } = Color.white;
		public static GUISkin skin { get; } = new GUISkin();
		public static void DrawTexture(Rect position, Texture image) { }
		public static void BeginGroup(Rect position) { }
		public static void EndGroup() { }
		public static void Label(Rect position, string text) { }
		public static void Label(Rect position, string text, GUIStyle style) { }
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class SpaceAttribute : Attribute { public SpaceAttribute() { } public SpaceAttribute(float height) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}
