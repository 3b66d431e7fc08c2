// Stand-ins for the Standard Assets the game's scripts call: CrossPlatformInput (the on-screen
// sticks and buttons, here set by the host: an axis is held, a button is down for one frame) and
// CarController (the car physics, not simulated here: the scripts only switch it off).
using System.Collections.Generic;
using UnityEngine;

public static class CrossPlatformInput
{
	static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();
	static readonly HashSet<string> s_Buttons = new HashSet<string>();

	public static float GetAxis(string name) { return s_Axes.TryGetValue(name, out float v) ? v : 0f; }
	public static bool GetButtonDown(string name) { return s_Buttons.Contains(name); }

	/// <summary>Host-facing: holds an axis at a value until it is set again.</summary>
	public static void SetAxis(string name, float value) { s_Axes[name] = value; }
	/// <summary>Host-facing: the button is down for the next frame.</summary>
	public static void PressButton(string name) { s_Buttons.Add(name); }
	internal static void EndFrame() { s_Buttons.Clear(); }
	internal static void Reset() { s_Axes.Clear(); s_Buttons.Clear(); }
}

public class CarController : MonoBehaviour { }
