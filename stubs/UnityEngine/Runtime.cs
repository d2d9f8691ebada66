// Stand-in for Unity's runtime services and components: Time, Input, Application, Screen,
// ScreenCapture, Resources (blank sprites and clips: the art and sounds are not here), Debug,
// AudioSource (prints what would sound), Renderer/SpriteRenderer, Camera and BoxCollider2D.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float realtimeSinceStartup;
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		internal static HashSet<KeyCode> mKeys = new HashSet<KeyCode>();
		public static bool multiTouchEnabled { get; set; } = true;
		public static bool GetKey(KeyCode key) { return mKeys.Contains(key); }
		/// <summary>Holds the key down for the next frame (the host's `key` line).</summary>
		public static void HoldKey(KeyCode key) { mKeys.Add(key); }
	}

	public enum SystemLanguage { English = 10, Japanese = 22 }

	public static class Application
	{
		static string mDataPath = Environment.GetEnvironmentVariable("GAME_DATA_PATH") ??
			Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "idle-rpg");
		/// <summary>GAME_DATA_PATH, else a folder under the user's local application data; made
		/// when missing, as on a phone the folder always exists.</summary>
		public static string persistentDataPath
		{
			get { Directory.CreateDirectory(mDataPath); return mDataPath; }
			set { mDataPath = value; }
		}
		public static SystemLanguage systemLanguage
		{
			get { return (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("ja") ? SystemLanguage.Japanese : SystemLanguage.English; }
		}
		public static int targetFrameRate { get; set; } = -1;
		public static event Action quitting;
		public static void OpenURL(string url) { Console.WriteLine("[OpenURL] " + url); }
		public static void Quit() { Console.WriteLine("[Application.Quit]"); quitting?.Invoke(); }
	}

	public static class Screen
	{
		public static int width { get { return 640; } }
		public static int height { get { return 960; } }
	}

	public static class ScreenCapture
	{
		// A 1x1 blank PNG: nothing is rendered here.
		static readonly byte[] BLANK_PNG = Convert.FromBase64String(
			"iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg==");
		public static void CaptureScreenshot(string filename)
		{
			string path = Path.Combine(Application.persistentDataPath, filename);
			File.WriteAllBytes(path, BLANK_PNG);
			Console.WriteLine("[ScreenCapture] " + path);
		}
	}

	public class Sprite : Object { }

	public class AudioClip : Object { }

	public static class Resources
	{
		/// <summary>How many blank sprites a sheet gives: more than any index the game uses.</summary>
		const int SHEET_SIZE = 512;
		static Dictionary<string, Sprite[]> mSheets = new Dictionary<string, Sprite[]>();

		public static Object Load(string path)
		{
			return string.IsNullOrEmpty(path) ? null : new AudioClip { name = path };
		}

		public static T[] LoadAll<T>(string path) where T : Object
		{
			if (!mSheets.TryGetValue(path, out Sprite[] sheet))
			{
				sheet = new Sprite[SHEET_SIZE];
				for (int i = 0; i < sheet.Length; i++) sheet[i] = new Sprite { name = path + "_" + i };
				mSheets[path] = sheet;
			}
			return (T[])(object)sheet;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine("[Log] " + message); }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		public void Play()
		{
			Console.WriteLine($"[BGM] {clip?.name} loop={loop} volume={volume:0.0}");
		}
		public void Stop() { }
		public void PlayOneShot(AudioClip c) { Console.WriteLine($"[SE] {c?.name} volume={volume:0.0}"); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
		public string sortingLayerName = "Default";
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
		public bool flipX;
	}

	public class Camera : Behaviour
	{
		public Color backgroundColor;
		public Rect rect = new Rect(0, 0, 1, 1);
		/// <summary>Half the height of the view in world units: x -1.6 .. 1.6 across the width.</summary>
		const float HALF_HEIGHT = 2.4f;

		/// <summary>The first camera of the scene.</summary>
		public static Camera main
		{
			get
			{
				foreach (Component c in Player.mComponents) if (c is Camera cam && cam.enabled && cam.gameObject.activeInHierarchy) return cam;
				return null;
			}
		}

		// Orthographic: the screen's centre is the camera's position.
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float unit = HALF_HEIGHT * 2f / Screen.height;
			Vector3 pos = transform.position;
			return new Vector3(pos.x + (p.x - Screen.width / 2f) * unit, pos.y + (p.y - Screen.height / 2f) * unit, p.z);
		}
	}

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		internal bool Overlaps(BoxCollider2D other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			Vector3 sa = transform.lossyScale, sb = other.transform.lossyScale;
			float halfW = (Math.Abs(size.x * sa.x) + Math.Abs(other.size.x * sb.x)) / 2f;
			float halfH = (Math.Abs(size.y * sa.y) + Math.Abs(other.size.y * sb.y)) / 2f;
			return Math.Abs(a.x - b.x) < halfW && Math.Abs(a.y - b.y) < halfH;
		}
	}
}
