using UnityEngine;

/// <summary>
/// The OnGUI pages are laid out for a 1280 x 800 screen; this scales that layout to the real one.
/// </summary>
public static class ScaleController {

	public const float g_fDesignWidth = 1280f;
	public const float g_fDesignHeight = 800f;

	public static void setGUIScale(){
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / g_fDesignWidth, Screen.height / g_fDesignHeight, 1));
	}

	public static Rect scaledRect(float x, float y, float width, float height){
		float sx = Screen.width / g_fDesignWidth;
		float sy = Screen.height / g_fDesignHeight;
		return new Rect(x * sx, y * sy, width * sx, height * sy);
	}
}
