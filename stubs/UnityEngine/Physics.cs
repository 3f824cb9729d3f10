// Stand-in for the Unity engine (UnityEngine): 2D bodies, colliders and triggers, and the 3D ray
// casts and character controller that the game calls. No collision response. A trigger pair needs
// a Rigidbody2D on one side: a collider's own, or the nearest on a parent, as Unity attaches child
// colliders.
// Nothing here is Unity's code; see shared/ENGINE.md.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		internal Vector2 v;
		internal bool asleep;
		public float gravityScale = 1;
		public float mass = 1;
		public Vector2 velocity
		{
			get { return v; }
			set { v = value; if (value.x != 0 || value.y != 0) asleep = false; }
		}
		/// <summary>
		/// The velocity changes at once here; Unity applies a ForceMode2D.Force force at the next
		/// physics step.
		/// </summary>
		public void AddForce (Vector2 force) { velocity = v + force * (Time.fixedDeltaTime / mass); }
		public void Sleep () { asleep = true; }
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		internal virtual Vector2 Size { get { return Vector2.zero; } }
		internal bool Holds (Vector2 p)
		{
			Vector2 c = transform.position;
			return Mathf.Abs (p.x - c.x) <= Size.x / 2 && Mathf.Abs (p.y - c.y) <= Size.y / 2;
		}
		internal bool Overlaps (Collider2D o)
		{
			Vector2 d = transform.position - o.transform.position;
			return Mathf.Abs (d.x) < (Size.x + o.Size.x) / 2 && Mathf.Abs (d.y) < (Size.y + o.Size.y) / 2;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2 (1, 1);
		internal override Vector2 Size { get { return size; } }
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
		/// <summary>
		/// Holds and Overlaps treat the circle as its bounding square, unlike Unity, which tests
		/// the round shape.
		/// </summary>
		internal override Vector2 Size { get { return new Vector2 (radius * 2, radius * 2); } }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }
		public static implicit operator bool (RaycastHit2D hit) { return hit.collider != null; }
	}

	public static class Physics2D
	{
		public static Vector2 gravity = new Vector2 (0, -9.81f);
		internal static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)> ();

		/// <summary>The enabled collider whose box holds the point (the game casts with a zero direction).</summary>
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction)
		{
			foreach (Collider2D c in Engine.Scene<Collider2D> ())
				if (c.enabled && c.Holds (origin)) return new RaycastHit2D { collider = c };
			return new RaycastHit2D ();
		}

		internal static void Step (float dt)
		{
			foreach (Rigidbody2D body in Engine.Scene<Rigidbody2D> ()) {
				if (body.asleep) continue;
				body.v = body.v + gravity * (body.gravityScale * dt);
				body.transform.position = body.transform.position + (Vector3)(body.v * dt);
			}
			List<Collider2D> all = Engine.Scene<Collider2D> ().FindAll (c => c.enabled);
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)> ();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++) {
					Collider2D a = all[i], b = all[j];
					if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger)) continue;
					if (Body (a) == null && Body (b) == null) continue;
					if (a.Overlaps (b)) now.Add ((a, b));
				}
			// No OnTriggerStay2D is ever sent, unlike Unity, which sends it every physics step for
			// each pair still touching.
			foreach (var pair in now)
				if (!touching.Contains (pair)) Tell (pair, "OnTriggerEnter2D");
			foreach (var pair in touching)
				if (!now.Contains (pair)) Tell (pair, "OnTriggerExit2D");
			touching = now;
		}

		// The body that a collider belongs to: its object's own, or the nearest on a parent.
		static Rigidbody2D Body (Collider2D c)
		{
			for (Transform t = c.transform; t != null; t = t.parent)
				if (t.rigidbody2D != null) return t.rigidbody2D;
			return null;
		}

		static void Tell ((Collider2D, Collider2D) pair, string message)
		{
			pair.Item1.gameObject.SendMessage (message, pair.Item2);
			pair.Item2.gameObject.SendMessage (message, pair.Item1);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3 (1, 1, 1);
		public Vector3 center;
	}

	public enum CollisionFlags { None = 0, Below = 4 }

	public class CharacterController : Collider
	{
		public float height = 2;
		public bool isGrounded { get; private set; }

		/// <summary>Moves by motion, stopping on the top of a BoxCollider below.</summary>
		public CollisionFlags Move (Vector3 motion)
		{
			// Only landing on BoxCollider tops is handled, with no side or ceiling contact, unlike
			// Unity's CharacterController, which collides in every direction.
			Vector3 p = transform.position + motion;
			float bottom = transform.position.y - height / 2;
			isGrounded = false;
			foreach (BoxCollider box in Engine.Scene<BoxCollider> ()) {
				Vector3 c = box.transform.position + box.center;
				float top = c.y + box.size.y / 2;
				if (!box.enabled || motion.y > 0 || Mathf.Abs (p.x - c.x) > box.size.x / 2) continue;
				if (bottom >= top - 1e-4f && p.y - height / 2 <= top) { p.y = top + height / 2; isGrounded = true; }
			}
			transform.position = p;
			return isGrounded ? CollisionFlags.Below : CollisionFlags.None;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
		public Collider collider { get; internal set; }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~4;

		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			return Raycast (new Ray (origin, direction), out hitInfo, Mathf.Infinity, DefaultRaycastLayers);
		}

		/// <summary>The nearest enabled BoxCollider on the mask's layers that the ray enters within distance.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit ();
			float best = distance;
			foreach (BoxCollider box in Engine.Scene<BoxCollider> ()) {
				if (!box.enabled || (layerMask & (1 << box.gameObject.layer)) == 0) continue;
				// The box is taken unscaled and unrotated, unlike Unity, which applies the
				// transform's scale and rotation to the collider.
				float t = Enter (ray, box.transform.position + box.center, box.size / 2);
				if (t >= 0 && t <= best) {
					best = t;
					hitInfo = new RaycastHit { point = ray.origin + ray.direction * t, distance = t, collider = box };
				}
			}
			return hitInfo.collider != null;
		}

		// Where the ray enters the box, or -1 when it misses or starts inside it.
		static float Enter (Ray ray, Vector3 c, Vector3 half)
		{
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { c.x - half.x, c.y - half.y, c.z - half.z }, hi = { c.x + half.x, c.y + half.y, c.z + half.z };
			float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
			for (int i = 0; i < 3; i++) {
				if (d[i] == 0) {
					if (o[i] < lo[i] || o[i] > hi[i]) return -1;
					continue;
				}
				float a = (lo[i] - o[i]) / d[i], b = (hi[i] - o[i]) / d[i];
				enter = System.Math.Max (enter, System.Math.Min (a, b));
				exit = System.Math.Min (exit, System.Math.Max (a, b));
			}
			return enter <= exit && enter >= 0 ? enter : -1;
		}
	}
}
