// Stand-in for Unity's player loop: loads the scenes that the host registers and runs one frame at a
// time (Awake, Start, Update, coroutines, collisions and triggers, OnBecameInvisible, destroys and
// scene loads), calling each script's messages by name as Unity does.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Each frame advances a fixed 0.02 s scaled by Time.timeScale, whereas Unity's deltaTime
		/// follows the real frame time.
		/// </summary>
		public const float step = 0.02f;
		public static List<GameObject> objects = new List<GameObject>();
		public static List<GameObject> doomed = new List<GameObject>();
		public static bool loaded;
		static bool loading;
		static double time;
		static List<Routine> routines = new List<Routine>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double until;
		}

		public static void Load(int index)
		{
			objects.Clear();
			doomed.Clear();
			routines.Clear();
			touching.Clear();
			SceneManager.active = new Scene { buildIndex = index, name = SceneManager.names[index] };
			loading = true;
			SceneManager.builders[index]();
			loading = false;
			foreach (var o in objects.ToArray())
				Wake(o);
			loaded = true;
		}

		public static void Run(float seconds)
		{
			for (int i = (int)System.Math.Round(seconds / step); i > 0; i--)
				Frame();
		}

		public static void Frame()
		{
			loaded = false;
			Time.deltaTime = step * Time.timeScale;
			time += Time.deltaTime;
			foreach (var m in Scripts())
				if (!m.started && m.gameObject.activeInHierarchy) {
					m.started = true;
					Send(m, "Start");
				}
			foreach (var m in Scripts())
				if (m.started && m.enabled && m.gameObject.activeInHierarchy)
					Send(m, "Update");
			// Coroutines stop here only when their object is destroyed; Unity also stops them when
			// the object is deactivated.
			foreach (var r in routines.ToArray())
				if (r.owner.gameObject.destroyed)
					routines.Remove(r);
				else if (time + 1e-4 >= r.until)
					Advance(r);
			Collide();
			Look();
			foreach (var o in objects)
				o.destroyed = Doomed(o);
			objects.RemoveAll(o => o.destroyed);
			doomed.Clear();
			Input.fire1 = Input.escape = false;
			int next = SceneManager.pending;
			SceneManager.pending = -1;
			if (next >= 0 && next < SceneManager.builders.Count)
				Load(next);
		}

		public static void Wake(GameObject o)
		{
			if (loading || !o.activeInHierarchy)
				return;
			foreach (var c in o.components.ToArray())
				if (c is MonoBehaviour m && !m.awoken) {
					m.awoken = true;
					Send(m, "Awake");
				}
			foreach (var child in objects.ToArray())
				if (child.transform.parent == o.transform)
					Wake(child);
		}

		public static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Advance(r);
		}

		static void Advance(Routine r)
		{
			try {
				if (r.body.MoveNext()) {
					var wait = r.body.Current as WaitForSeconds;
					r.until = time + (wait == null ? 0 : wait.seconds);
					return;
				}
			} catch (System.Exception e) {
				Report(e);
			}
			routines.Remove(r);
		}

		static bool Doomed(GameObject o)
		{
			return doomed.Contains(o) || o.transform.parent != null && Doomed(o.transform.parent.gameObject);
		}

		static List<MonoBehaviour> Scripts()
		{
			var list = new List<MonoBehaviour>();
			foreach (var o in objects.ToArray())
				if (o.activeInHierarchy)
					foreach (var c in o.components)
						if (c is MonoBehaviour m && m.enabled)
							list.Add(m);
			return list;
		}

		public static List<Collider> Colliders()
		{
			var list = new List<Collider>();
			foreach (var o in objects) {
				var c = o.GetComponent<Collider>();
				if (c != null && o.activeInHierarchy && !doomed.Contains(o))
					list.Add(c);
			}
			return list;
		}

		static void Collide()
		{
			var colliders = Colliders();
			var now = new HashSet<(Collider, Collider)>();
			var enter = new List<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if (colliders[i].Overlaps(colliders[j])) {
						var pair = (colliders[i], colliders[j]);
						now.Add(pair);
						if (!touching.Contains(pair))
							enter.Add(pair);
					}
			touching = now;
			// Only enter messages are sent, and no Rigidbody is needed. Unity also sends stay and
			// exit messages, and sends these messages only when one of the pair has a Rigidbody.
			foreach (var (a, b) in enter) {
				if (!a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy)
					continue;
				if (a.isTrigger || b.isTrigger) {
					SendAll(a.gameObject, "OnTriggerEnter", b);
					SendAll(b.gameObject, "OnTriggerEnter", a);
				} else {
					SendAll(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
					SendAll(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
				}
			}
		}

		static void Look()
		{
			var cameras = new List<Camera>();
			foreach (var o in objects) {
				var c = o.GetComponent<Camera>();
				if (c != null && c.enabled && o.activeInHierarchy)
					cameras.Add(c);
			}
			foreach (var o in objects.ToArray()) {
				var r = o.GetComponent<Renderer>();
				if (r == null || !o.activeInHierarchy)
					continue;
				bool seen = cameras.Exists(c => c.Sees(o.transform.position));
				if (r.visible && !seen)
					SendAll(o, "OnBecameInvisible", null);
				r.visible = seen;
			}
		}

		public static void SendAll(GameObject o, string message, object arg)
		{
			foreach (var c in o.components.ToArray())
				if (c is MonoBehaviour m)
					Send(m, message, arg);
		}

		public static void Send(MonoBehaviour m, string message, object arg = null)
		{
			var method = m.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try {
				method.Invoke(m, method.GetParameters().Length == 0 ? null : new[] { arg });
			} catch (TargetInvocationException e) {
				Report(e.InnerException);
			}
		}

		static void Report(System.Exception e)
		{
			System.Console.WriteLine(e.GetType().Name + ": " + e.Message);
		}
	}
}
