// Stand-in for the smaller Unity modules the game uses: SceneManagement (LoadScene at the end of the
// frame), EventSystems (pointer data of a tap), Rendering (the splash screen, always finished here),
// Assertions (namespace only) and Advertisements (Unity Ads: no network, every ad is watched to the
// end and says so).
using System;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Player.RequestScene(sceneName); }
	}
}

namespace UnityEngine.EventSystems
{
	public class BaseEventData { }

	public class PointerEventData : BaseEventData
	{
		public Vector2 position { get; set; }
	}
}

namespace UnityEngine.Rendering
{
	public static class SplashScreen
	{
		public static bool isFinished { get { return true; } }
	}
}

namespace UnityEngine.Assertions
{
	// Only the namespace is used by the game.
	internal static class Assert { }
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		public static bool isSupported { get { return true; } }
		public static bool IsReady() { return true; }
		public static void Show(ShowOptions options)
		{
			Console.WriteLine("[Ads] rewarded video shown: Finished");
			options?.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}
