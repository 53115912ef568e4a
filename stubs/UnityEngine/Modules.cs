// Stand-in for the Unity engine: rendering, 2D physics, sound, animation, IMGUI, input, time,
// scenes and saved preferences, with only what the game calls. Art and sounds are named blanks.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }
	public class AudioClip : Object { }
	public class GUIStyle { }
	public enum KeyCode { Escape = 27 }

	public class Renderer : Component
	{
		// The sprite's size in world units, given by the host.
		public Vector3 size;
		/// <summary>
		/// The size comes from the host and is centred on the position; Unity takes bounds from the
		/// rendered sprite or mesh.
		/// </summary>
		public Bounds bounds { get { return new Bounds(transform.position, size); } }
	}

	public class Camera : Component
	{
		public float orthographicSize = 5, nearClipPlane = 0.3f, farClipPlane = 1000;
		/// <summary>
		/// The first live object with a Camera counts as main, whatever its tag; Unity takes an
		/// enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main { get { return EngineHost.objects.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); } }
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	public class BoxCollider2D : Component
	{
		public Vector2 size = new Vector2(1, 1);

		internal bool Overlaps(BoxCollider2D other)
		{
			Vector3 d = transform.position - other.transform.position;
			return System.Math.Abs(d.x) < (size.x + other.size.x) / 2 && System.Math.Abs(d.y) < (size.y + other.size.y) / 2;
		}
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class Animator : Component
	{
		public Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
	}

	public class AudioSource : Component
	{
		public bool mute;
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { EngineHost.log.Add("sound " + clip.name); }
	}

	public static class GUI
	{
		public static Color color, backgroundColor;
		public static void Box(Rect position, string text) { EngineHost.Record("Box", position, text); }
		public static void Label(Rect position, string text) { EngineHost.Record("Label", position, text); }
		public static void Label(Rect position, Texture image) { EngineHost.Record("Label", position, image.name); }
		public static bool Button(Rect position, string text) { EngineHost.Record("Button", position, text); return EngineHost.Hit(position); }
		public static bool Button(Rect position, Texture image) { return Button(position, image.name); }

		public static bool Toggle(Rect position, bool value, string text)
		{
			EngineHost.Record("Toggle", position, text);
			return EngineHost.Hit(position) ? !value : value;
		}
	}

	public static class GUILayout
	{
		public static void Label(string text) { EngineHost.Record("Label", new Rect(0, 0, Screen.width, 20), text); }
	}

	public static class Input
	{
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
		public static Vector3 acceleration;
		/// <summary>
		/// An axis never set reads 0, where Unity reports an error for an axis missing from its
		/// input settings.
		/// </summary>
		public static float GetAxis(string axisName) { float v; axes.TryGetValue(axisName, out v); return v; }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
	}

	public static class Screen
	{
		public static int width = 480, height = 800, sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Time
	{
		public static float deltaTime, timeScale = 1;
	}

	public static class Application
	{
		public static void LoadLevel(string name) { EngineHost.next = name; }
		public static void Quit() { EngineHost.quit = true; EngineHost.log.Add("quit"); }
	}

	public static class Debug
	{
		public static void LogError(object message) { EngineHost.log.Add("error " + message); }
	}

	// Kept as key=value lines in a small file, so the values outlast the program.
	public static class PlayerPrefs
	{
		internal static string file = "PlayerPrefs.txt";
		internal static Dictionary<string, int> prefs;

		static Dictionary<string, int> Prefs
		{
			get { return prefs ?? (prefs = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>()); }
		}

		public static void SetInt(string key, int value) { Prefs[key] = value; }
		public static int GetInt(string key) { int v; Prefs.TryGetValue(key, out v); return v; }
		public static void Save() { File.WriteAllLines(file, Prefs.Select(p => p.Key + "=" + p.Value)); }
	}
}
