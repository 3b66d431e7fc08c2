// Stand-in for the Unity modules UnityEngine.UI (Text, Image), UnityEngine.SceneManagement
// (SceneManager) and UnityEngine.Advertisements (Unity Ads: a line on standard output, no ads).
namespace UnityEngine.UI
{
	public class Graphic : Behaviour { public Color color = Color.white; }
	public class Text : Graphic { public string text = ""; }
	public class Image : Graphic { public Sprite sprite; }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Application.LoadLevel(sceneName); }
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported { get { return true; } }
		public static bool isInitialized { get; private set; }
		public static void Initialize(string gameId, bool testMode)
		{
			isInitialized = true;
			Engine.Print("[ad] unity ads initialised " + gameId + (testMode ? " (test mode)" : ""));
		}
		public static void Show() { Engine.Print("[ad] unity ad shown"); }
		internal static void Reset() { isInitialized = false; }
	}
}
