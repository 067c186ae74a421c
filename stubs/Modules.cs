// Stand-in for Unity's Time, PlayerPrefs, Input, Random, Application, WaitForSeconds, rendering,
// audio and physics types: only the members the game's scripts call, and setters for the host.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory for one run, whereas Unity's PlayerPrefs are saved to disk.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool fire1;
		public static bool escape;

		public static bool GetButton(string buttonName)
		{
			// Any button name but Fire1 gives false, whereas Unity throws an ArgumentException for
			// a button not set up in its input settings.
			return buttonName == "Fire1" && fire1;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return key == KeyCode.Escape && escape;
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Application
	{
		/// <summary>
		/// This only prints the address instead of opening it, and Quit below only prints instead
		/// of quitting.
		/// </summary>
		public static void OpenURL(string url)
		{
			System.Console.WriteLine("open " + url);
		}

		public static void Quit()
		{
			System.Console.WriteLine("quit");
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Sprite : Object
	{
	}

	public class Material : Object
	{
		public Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public void SetColor(string name, Color color)
		{
			colors[name] = color;
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
		public bool visible;
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// The body is empty, so nothing plays, unlike Unity's AudioSource.
		/// </summary>
		public void Play()
		{
		}
	}

	public class Animator : Behaviour
	{
	}

	public class Collider : Component
	{
		public Vector3 size = Vector3.one;
		public bool isTrigger;

		public bool Overlaps(Collider o)
		{
			Vector3 d = transform.position - o.transform.position;
			return System.Math.Abs(d.x) * 2 < size.x + o.size.x && System.Math.Abs(d.y) * 2 < size.y + o.size.y && System.Math.Abs(d.z) * 2 < size.z + o.size.z;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		/// <summary>
		/// The size is fixed at 800 by 480 pixels, whereas Unity's camera takes the screen's size.
		/// </summary>
		public int pixelWidth = 800, pixelHeight = 480;
		public float farClipPlane = 1000;

		public Ray ScreenPointToRay(Vector3 pixel)
		{
			float unit = 2 * orthographicSize / pixelHeight;
			Ray ray;
			ray.origin = transform.position + transform.rotation * new Vector3((pixel.x - pixelWidth / 2f) * unit, (pixel.y - pixelHeight / 2f) * unit, 0);
			ray.direction = transform.forward;
			return ray;
		}

		public bool Sees(Vector3 point)
		{
			Vector3 d = Quaternion.Inverse(transform.rotation) * (point - transform.position);
			return System.Math.Abs(d.y) <= orthographicSize && System.Math.Abs(d.x) <= orthographicSize * pixelWidth / pixelHeight && d.z >= 0 && d.z <= farClipPlane;
		}
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			float nearest = maxDistance;
			foreach (var c in Engine.Colliders()) {
				float t = Enter(ray, c);
				if (t >= 0 && t <= nearest) {
					nearest = t;
					hit.collider = c;
				}
			}
			return hit.collider != null;
		}

		static float Enter(Ray ray, Collider c)
		{
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] p = { c.transform.position.x, c.transform.position.y, c.transform.position.z }, s = { c.size.x, c.size.y, c.size.z };
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++) {
				float lo = p[i] - s[i] / 2 - o[i], hi = p[i] + s[i] / 2 - o[i];
				if (d[i] == 0) {
					if (lo > 0 || hi < 0)
						return -1;
					continue;
				}
				float a = lo / d[i], b = hi / d[i];
				near = System.Math.Max(near, System.Math.Min(a, b));
				far = System.Math.Min(far, System.Math.Max(a, b));
			}
			return near <= far ? near : -1;
		}
	}
}
