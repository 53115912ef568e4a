// Stand-in for the Unity engine: vectors, rectangles, bounds, frustum tests and random numbers.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public float sqrMagnitude { get { return Dot(this, this); } }
		public void Normalize() { this = sqrMagnitude > 0 ? this * (1 / (float)Math.Sqrt(sqrMagnitude)) : zero; }
		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		/// <summary>
		/// Only x and y are printed, with at most two decimals; Unity's Vector3 prints z as well.
		/// </summary>
		public override string ToString() { return string.Format("({0:0.##}, {1:0.##})", x, y); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
		/// <summary>
		/// Unity labels each field, as in x: and width:, where this prints the four numbers bare.
		/// </summary>
		public override string ToString() { return string.Format("({0} {1} {2} {3})", x, y, width, height); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public static Color white { get { return new Color { r = 1, g = 1, b = 1, a = 1 }; } }
	}

	public struct Bounds
	{
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public Vector3 extents { get { return size * 0.5f; } }
		public Vector3 min { get { return center - extents; } }
		public Vector3 max { get { return center + extents; } }
	}

	public struct Plane
	{
		public Vector3 normal;
		public float distance;
		public Plane(Vector3 inNormal, Vector3 inPoint) { normal = inNormal; distance = -Vector3.Dot(inNormal, inPoint); }
	}

	public static class GeometryUtility
	{
		// The six planes of an orthographic camera looking along +z, normals pointing inwards.
		public static Plane[] CalculateFrustumPlanes(Camera camera)
		{
			Vector3 p = camera.transform.position;
			// Every camera is taken as orthographic and its aspect as the screen's, here 480 / 800
			// = 0.6; Unity uses the camera's own projection, so a perspective camera would give
			// other planes.
			float h = camera.orthographicSize, w = h * Screen.width / Screen.height;
			return new Plane[] {
				new Plane(new Vector3(1, 0, 0), p - new Vector3(w, 0, 0)),
				new Plane(new Vector3(-1, 0, 0), p + new Vector3(w, 0, 0)),
				new Plane(new Vector3(0, 1, 0), p - new Vector3(0, h, 0)),
				new Plane(new Vector3(0, -1, 0), p + new Vector3(0, h, 0)),
				new Plane(new Vector3(0, 0, 1), p + new Vector3(0, 0, camera.nearClipPlane)),
				new Plane(new Vector3(0, 0, -1), p + new Vector3(0, 0, camera.farClipPlane)) };
		}

		// The box is outside when it lies wholly behind one plane.
		public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
		{
			Vector3 e = bounds.extents;
			foreach (Plane plane in planes) {
				Vector3 n = plane.normal;
				if (Vector3.Dot(n, bounds.center) + plane.distance + Math.Abs(n.x * e.x) + Math.Abs(n.y * e.y) + Math.Abs(n.z * e.z) < 0)
					return false;
			}
			return true;
		}
	}

	public static class Random
	{
		// A fixed seed, so that a file of moves plays the same game each time.
		static System.Random rng = new System.Random(1);
		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
	}
}
