// Stand-in for the Unity engine: objects, components and scripts, with only what the game calls.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool dead;

		static bool Alive(Object o)
		{
			return !ReferenceEquals(o, null) && !(o is Component ? ((Component)o).gameObject.dead : o.dead);
		}

		// As in the engine, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) { return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		/// <summary>
		/// Only a GameObject can be copied here; Unity also takes a single component, copying its
		/// whole object and returning the copy's matching component.
		/// </summary>
		public static Object Instantiate(Object original) { return ((GameObject)original).Copy(); }
		/// <summary>
		/// Only a GameObject can be destroyed here; Unity also takes a component and then removes
		/// just that component from its object.
		/// </summary>
		public static void Destroy(Object obj) { EngineHost.doomed.Add((GameObject)obj); }
		public static void Destroy(Object obj, float t) { EngineHost.Later(obj, t, 0, () => Destroy(obj)); }
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool live;

		public GameObject(string name) : this(name, true) { AddComponent<Transform>(); }

		internal GameObject(string name, bool live)
		{
			this.name = name;
			this.live = live;
			if (live)
				EngineHost.objects.Add(this);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public T AddComponent<T>() where T : Component, new() { return (T)Add(new T()); }

		Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (live)
				EngineHost.Send(c, "Awake");
			return c;
		}

		// A live copy: the object and its components with their field values.
		internal GameObject Copy()
		{
			GameObject copy = new GameObject(name + "(Clone)", true);
			foreach (Component c in components)
				copy.Add(c.Clone(copy));
			return copy;
		}
	}

	public class Component : Object
	{
		internal bool started;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal virtual Component Clone(GameObject to)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = to;
			c.started = false;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			EngineHost.Later(this, time, repeatRate, () => EngineHost.Send(this, methodName));
		}
	}

	public class Transform : Component
	{
		Vector3 local;
		Transform up;
		List<Transform> children = new List<Transform>();

		// Setting the parent keeps the world position; children then follow their parent.
		public Transform parent
		{
			get { return up; }
			set
			{
				Vector3 p = position;
				if (up != null)
					up.children.Remove(this);
				up = value;
				if (up != null)
					up.children.Add(this);
				position = p;
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public Vector3 position
		{
			get { return up == null ? local : up.position + local; }
			set { local = up == null ? value : value - up.position; }
		}
		public void Translate(Vector3 translation) { local += translation; }

		internal override Component Clone(GameObject to)
		{
			Transform t = (Transform)base.Clone(to);
			t.local = position;
			t.up = null;
			t.children = new List<Transform>();
			return t;
		}
	}
}
