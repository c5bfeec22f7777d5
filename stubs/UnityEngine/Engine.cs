// Stand-in for the game engine's player loop, driven by the host (the example or a test): it holds the
// scene, runs frames, coroutines and invokes, and sends the collider messages.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Routine { public MonoBehaviour owner; public IEnumerator steps; public float due; }
		internal class Invoke { public MonoBehaviour owner; public string name; public float due, rate; }

		public static List<GameObject> scene = new List<GameObject> ();
		internal static List<Object> destroying = new List<Object> ();
		internal static List<Routine> routines = new List<Routine> ();
		internal static List<Invoke> invokes = new List<Invoke> ();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		// Takes an object out of the scene, so that it serves only as an original for Instantiate.
		public static GameObject Prefab (GameObject o)
		{
			scene.Remove (o);
			return o;
		}

		// Empties the scene, as loading a level does.
		public static void Clear ()
		{
			foreach (GameObject o in scene)
				Destroy (o, true);
			scene.Clear ();
			routines.Clear ();
			invokes.Clear ();
			touching.Clear ();
		}

		// Runs one frame that lasts the given seconds.
		public static void Frame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour s in Scripts ().Where (s => !s.awoken)) {
				s.awoken = true;
				s.Call ("Awake", null);
			}
			foreach (MonoBehaviour s in Scripts ().Where (s => !s.started)) {
				s.started = true;
				s.Call ("Start", null);
			}
			foreach (MonoBehaviour s in Scripts ().Where (s => s.started && s))
				s.Call ("Update", null);
			invokes.RemoveAll (i => !i.owner);
			foreach (Invoke i in invokes.Where (i => i.due <= Time.time).OrderBy (i => i.due).ToList ()) {
				if (!invokes.Contains (i))
					continue;
				i.due += i.rate;
				i.owner.Call (i.name, null);
			}
			foreach (Routine r in routines.Where (r => r.due <= Time.time).ToList ()) {
				routines.Remove (r);
				if (r.owner)
					Run (r);
			}
			Contacts ();
			GUI.Begin ();
			foreach (MonoBehaviour s in Scripts ().Where (s => s.started && s))
				s.Call ("OnGUI", null);
			GUI.clicks.Clear ();
			foreach (Object o in destroying.ToList ())
				Destroy (o, false);
			destroying.Clear ();
		}

		static List<MonoBehaviour> Scripts ()
		{
			return scene.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
		}

		static void Destroy (Object o, bool clearing)
		{
			o.destroyed = true;
			GameObject go = o as GameObject;
			if (go != null) {
				go.components.ForEach (c => c.destroyed = true);
				if (!clearing)
					scene.Remove (go);
			} else
				((Component)o).gameObject.components.Remove ((Component)o);
		}

		// Steps a coroutine to its next yield, a WaitForSeconds of scaled time.
		internal static void Run (Routine r)
		{
			if (!r.steps.MoveNext ())
				return;
			r.due = Time.time + ((WaitForSeconds)r.steps.Current).seconds;
			routines.Add (r);
		}

		// Every pair of spheres that began to overlap this frame gets OnTriggerEnter when either is a
		// trigger, else OnCollisionEnter; a trigger pair that parted gets OnTriggerExit.
		static void Contacts ()
		{
			List<Collider> colliders = scene.SelectMany (o => o.components).OfType<Collider> ().Where (c => c).ToList ();
			var now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if (Vector3.Distance (colliders[i].transform.position, colliders[j].transform.position) < colliders[i].radius + colliders[j].radius)
						now.Add ((colliders[i], colliders[j]));
			foreach (var (a, b) in now.Where (p => !touching.Contains (p)).ToList ())
				if (a.isTrigger || b.isTrigger) {
					a.SendMessage ("OnTriggerEnter", b);
					b.SendMessage ("OnTriggerEnter", a);
				} else {
					a.SendMessage ("OnCollisionEnter", new Collision { transform = b.transform });
					b.SendMessage ("OnCollisionEnter", new Collision { transform = a.transform });
				}
			foreach (var (a, b) in touching.Where (p => !now.Contains (p) && p.Item1 && p.Item2 && (p.Item1.isTrigger || p.Item2.isTrigger)).ToList ()) {
				a.SendMessage ("OnTriggerExit", b);
				b.SendMessage ("OnTriggerExit", a);
			}
			touching = now;
		}
	}
}
