// Stand-in for the game engine's objects: scene objects, their components and the scripts' base class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public static implicit operator bool (Object o) { return o != null && !o.destroyed; }

		// Copies the original's whole object into the scene, its scripts' fields and all, and returns
		// the copy of what was given.
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// Unlike Unity, the copy's Awake waits for the next Engine.Frame instead of running
			// here, private fields are copied even when not serialized, and a list or other object
			// that a field points to outside this object stays shared rather than copied.
			GameObject source = original as GameObject ?? ((Component)(object)original).gameObject;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.tag = source.tag;
			var copies = new Dictionary<object, object> { { source, copy }, { source.transform, copy.transform } };
			foreach (Component c in source.components)
				if (!(c is Transform))
					copies[c] = copy.AddComponent (c.GetType (), false);
			foreach (var pair in copies)
				for (Type t = pair.Key.GetType (); t != typeof(MonoBehaviour) && t != typeof(Component) && t != typeof(GameObject); t = t.BaseType)
					foreach (FieldInfo field in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object value = field.GetValue (pair.Key);
						field.SetValue (pair.Value, value != null && copies.ContainsKey (value) ? copies[value] : value);
					}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return (T)copies[original];
		}

		// Takes effect at the end of the frame.
		public static void Destroy (Object o)
		{
			Engine.destroying.Add (o);
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		public GameObject gameObject { get { return this; } }

		public GameObject (string name)
		{
			this.name = name;
			transform = (Transform)AddComponent (typeof(Transform), false);
			Engine.scene.Add (this);
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T), true);
		}

		public Component AddComponent (Type type)
		{
			return AddComponent (type, true);
		}

		internal Component AddComponent (Type type, bool required)
		{
			if (required)
				foreach (RequireComponent need in type.GetCustomAttributes (typeof(RequireComponent), true))
					if (GetComponent (need.type) == null)
						AddComponent (need.type, true);
			Component c = (Component)Activator.CreateInstance (type, true);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof(T));
		}

		public Component GetComponent (Type type)
		{
			return components.Find (c => type.IsInstanceOfType (c));
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			// A tag that no live object carries gives null here, while Unity throws when the tag
			// is not defined in its tag manager.
			return Engine.scene.Find (o => o.tag == tag && !o.destroyed);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
		public Component GetComponent (Type type) { return gameObject.GetComponent (type); }

		// Calls the method of that name on each script of this object, with the value when the
		// method takes one.
		public void SendMessage (string methodName, object value)
		{
			// A name that no script has is skipped in silence, while Unity's SendMessage logs an
			// error when a message has no receiver.
			foreach (Component c in gameObject.components.ToArray ())
				if (c is MonoBehaviour)
					((MonoBehaviour)c).Call (methodName, value);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		public Vector3 forward {
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation (value); }
		}

		// The angles in degrees that Quaternion.Euler turns back into this rotation.
		public Vector3 eulerAngles {
			get {
				// These angles can come out negative, down to -180, while Unity's eulerAngles
				// keeps them between 0 and 360.
				Quaternion q = rotation;
				float x = (float)Math.Asin (Math.Max (-1, Math.Min (1, 2 * (q.w * q.x - q.y * q.z))));
				float y = (float)Math.Atan2 (2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y));
				float z = (float)Math.Atan2 (2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z));
				return new Vector3 (x, y, z) * (180 / (float)Math.PI);
			}
			set { rotation = Quaternion.Euler (value.x, value.y, value.z); }
		}

		public void Rotate (float x, float y, float z) { rotation = rotation * Quaternion.Euler (x, y, z); }
		public void Translate (float x, float y, float z) { position = position + rotation * new Vector3 (x, y, z); }
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Run (new Engine.Routine { owner = this, steps = routine });
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add (new Engine.Invoke { owner = this, name = methodName, due = Time.time + time, rate = repeatRate });
		}

		public void CancelInvoke (string methodName)
		{
			Engine.invokes.RemoveAll (i => i.owner == this && i.name == methodName);
		}

		// Finds a message by name, public or not, and runs it; an IEnumerator result runs as a coroutine.
		internal void Call (string methodName, object value)
		{
			for (Type t = GetType (); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == methodName && m.GetParameters ().Length <= 1) {
						object result = m.Invoke (this, m.GetParameters ().Length == 1 ? new[] { value } : null);
						if (result is IEnumerator)
							StartCoroutine ((IEnumerator)result);
						return;
					}
		}
	}
}
