// Stand-in for the game engine's built-in components and its physics, where every collider is a sphere.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Animation : Component
	{
		public string playing;
		public void Play () { playing = "default"; }
		public void Play (string animation) { playing = animation; }
	}

	public class AudioSource : Component
	{
		public int plays;
		public void Play () { plays++; }
	}

	// A screen-space picture; HitTest tells whether a screen point lies on it.
	public class GUITexture : Component
	{
		public Rect pixelInset;
		public bool HitTest (Vector3 screenPosition) { return pixelInset.Contains (new Vector2 (screenPosition.x, screenPosition.y)); }
	}

	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public class Collision
	{
		public Transform transform;
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public Transform transform;
	}

	public static class Physics
	{
		// The spheres that the segment enters, each at its point of entry.
		public static RaycastHit[] RaycastAll (Vector3 origin, Vector3 direction, float distance)
		{
			var hits = new List<RaycastHit> ();
			Vector3 d = direction.normalized;
			foreach (GameObject o in Engine.scene)
				foreach (Collider c in o.components.FindAll (k => k is Collider && k)) {
					Vector3 toCentre = c.transform.position - origin;
					float along = Vector3.Dot (toCentre, d);
					float miss = toCentre.magnitude * toCentre.magnitude - along * along;
					float r2 = c.radius * c.radius;
					if (toCentre.magnitude <= c.radius || miss > r2)
						continue;
					float enter = along - (float)System.Math.Sqrt (r2 - miss);
					if (enter < 0 || enter > distance)
						continue;
					Vector3 point = origin + d * enter;
					hits.Add (new RaycastHit { point = point, normal = (point - c.transform.position).normalized, transform = c.transform });
				}
			return hits.ToArray ();
		}
	}
}
