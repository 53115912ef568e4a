// Stand-in for the Unity engine: the frame loop, scenes and IMGUI recording, and the one class the
// host program uses to register scenes, run frames, give input and read what was drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace UnityEngine
{
	public class Control
	{
		public string kind, text;
		public Rect rect;
		public override string ToString() { return kind + " " + rect + " " + text; }
	}

	public static class EngineHost
	{
		class Timer { public Object owner; public float at, rate; public Action act; }

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<GameObject> doomed = new List<GameObject>();
		static List<Timer> timers = new List<Timer>();
		static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static Vector2? click;
		internal static string next;
		internal static float time;

		public static string scene;
		public static bool quit;
		public static List<string> log = new List<string>();
		public static List<Control> controls = new List<Control>();
		public static IEnumerable<GameObject> Objects { get { return objects; } }

		public static void Register(string name, Action build) { scenes[name] = build; }
		public static void Click(float x, float y) { click = new Vector2(x, y); }
		public static void Press(KeyCode key) { Input.down.Add(key); }
		public static void Axis(string name, float value) { Input.axes[name] = value; }
		public static void PrefsFile(string path) { PlayerPrefs.file = path; PlayerPrefs.prefs = null; }

		// A prefab is not live: it gets no messages until Instantiate copies it.
		public static GameObject Prefab(string name)
		{
			GameObject prefab = new GameObject(name, false);
			prefab.AddComponent<Transform>();
			return prefab;
		}

		public static void Load(string name)
		{
			foreach (GameObject g in objects.ToList())
				Kill(g);
			timers.Clear();
			scene = name;
			log.Add("load " + name);
			scenes[name]();
		}

		public static void Frame()
		{
			// Each frame is a fixed 0.02 seconds scaled by timeScale, where Unity's deltaTime is
			// the measured length of the last frame.
			Time.deltaTime = 0.02f * Time.timeScale;
			time += Time.deltaTime;
			foreach (Component c in Scripts().Where(c => !c.started).ToList()) {
				c.started = true;
				Send(c, "Start");
			}
			// FixedUpdate and the physics step run once per frame and not at all while timeScale
			// is 0; Unity runs FixedUpdate as many times as its fixed timestep fits into the
			// frame.
			if (Time.timeScale > 0) {
				Each("FixedUpdate");
				Physics();
			}
			Each("Update");
			foreach (Timer t in timers.ToList())
				if (t.owner == null)
					timers.Remove(t);
				else if (t.at <= time) {
					t.at += t.rate;
					if (t.rate <= 0)
						timers.Remove(t);
					t.act();
				}
			controls.Clear();
			Each("OnGUI");
			click = null;
			Input.down.Clear();
			foreach (GameObject g in doomed.ToList())
				Kill(g);
			doomed.Clear();
			if (next != null) {
				string name = next;
				next = null;
				Load(name);
			}
		}

		static IEnumerable<Component> Scripts() { return objects.ToList().SelectMany(g => g.components.ToList()); }
		static void Each(string message) { foreach (Component c in Scripts().Where(c => c.started)) Send(c, message); }

		internal static void Send(Component c, string message, params object[] args)
		{
			MethodInfo m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke(c, args);
		}

		internal static void Later(Object owner, float delay, float rate, Action act)
		{
			timers.Add(new Timer { owner = owner, at = time + delay, rate = rate, act = act });
		}

		static void Kill(GameObject g)
		{
			if (g.dead)
				return;
			foreach (Component c in g.components.ToList())
				Send(c, "OnDestroy");
			g.dead = true;
			objects.Remove(g);
		}

		// Velocities move their objects; a box that starts to overlap another, where one of the two
		// has a Rigidbody2D, tells both objects' scripts.
		static void Physics()
		{
			// Bodies move only by their velocity, with no gravity, unlike Unity, where a
			// Rigidbody2D falls under gravity unless its gravity scale is 0.
			foreach (Rigidbody2D body in Scripts().OfType<Rigidbody2D>())
				body.transform.position += body.velocity * Time.deltaTime;
			BoxCollider2D[] boxes = Scripts().OfType<BoxCollider2D>().ToArray();
			var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
			for (int i = 0; i < boxes.Length; i++)
				for (int j = i + 1; j < boxes.Length; j++) {
					BoxCollider2D a = boxes[i], b = boxes[j];
					if ((a.rigidbody2D == null && b.rigidbody2D == null) || !a.Overlaps(b))
						continue;
					now.Add((a, b));
					if (touching.Contains((a, b)))
						continue;
					foreach (Component c in a.gameObject.components.ToList())
						Send(c, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
					foreach (Component c in b.gameObject.components.ToList())
						Send(c, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
				}
			touching = now;
		}

		internal static void Record(string kind, Rect rect, string text)
		{
			controls.Add(new Control { kind = kind, rect = rect, text = Regex.Replace(text, "<[^>]*>", "").Trim() });
		}

		// A click answers once, in the control drawn under it in the next OnGUI pass.
		internal static bool Hit(Rect rect)
		{
			if (click == null || !rect.Contains(click.Value))
				return false;
			click = null;
			return true;
		}
	}
}
