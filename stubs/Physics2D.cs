// Stand-in for Unity's 2D physics: box colliders centred on their object, plain rigidbodies that
// fall, move and are pushed out of colliders, contacts reported as OnCollisionEnter2D/Exit2D, and
// a raycast.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		public Vector3 size = new Vector3(1, 1, 0);

		public Bounds bounds => new Bounds { center = transform.position, extents = size * 0.5f };

		internal bool Contains(Vector3 point) =>
			Math.Abs(point.x - bounds.center.x) <= bounds.extents.x && Math.Abs(point.y - bounds.center.y) <= bounds.extents.y;

		// How far the two boxes overlap on x and on y; negative where there is a gap.
		internal (float x, float y) Overlap(Collider2D other) => (
			bounds.extents.x + other.bounds.extents.x - Math.Abs(bounds.center.x - other.bounds.center.x),
			bounds.extents.y + other.bounds.extents.y - Math.Abs(bounds.center.y - other.bounds.center.y));
	}

	public struct Bounds
	{
		public Vector3 center, extents;
	}

	public class Rigidbody2D : Component
	{
		public Vector3 velocity;
		public float gravityScale = 1;

		public void AddForce(Vector3 force) => velocity += force * 0.02f;
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public static class Physics2D
	{
		internal static readonly HashSet<(Collider2D body, Collider2D other)> Contacts = new HashSet<(Collider2D, Collider2D)>();

		static List<Collider2D> Colliders() =>
			Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Collider2D>()).Where(c => c != null && c.enabled).ToList();

		/// <summary>True when an enabled collider that does not hold the origin lies within that distance.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance)
		{
			foreach (Collider2D c in Colliders().Where(c => !c.Contains(origin)))
				for (float t = 0; t <= distance; t += 0.01f)
					if (c.Contains(origin + direction * t)) return true;
			return false;
		}

		// One frame: each body falls and moves, is pushed out of the colliders it went into, and the
		// contacts that began or ended are reported to both sides.
		internal static void Step()
		{
			List<Collider2D> colliders = Colliders();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			foreach (Rigidbody2D body in Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null).ToList())
			{
				body.velocity.y -= 9.81f * body.gravityScale * Time.deltaTime;
				body.transform.position += body.velocity * Time.deltaTime;
				Collider2D own = body.GetComponent<Collider2D>();
				if (own == null || !own.enabled) continue;
				foreach (Collider2D other in colliders.Where(c => c != own))
				{
					(float x, float y) overlap = own.Overlap(other);
					Vector3 p = body.transform.position;
					if (overlap.x > 1e-4f && overlap.y > 1e-4f)
					{
						if (overlap.y < overlap.x)
						{
							float side = p.y < other.bounds.center.y ? -1 : 1;
							p.y += side * overlap.y;
							if (body.velocity.y * side < 0) body.velocity.y = 0;
						}
						else
						{
							float side = p.x < other.bounds.center.x ? -1 : 1;
							p.x += side * overlap.x;
							if (body.velocity.x * side < 0) body.velocity.x = 0;
						}
						body.transform.position = p;
					}
					overlap = own.Overlap(other);
					if (overlap.x > -0.01f && overlap.y > -0.01f) now.Add((own, other));
				}
			}
			foreach ((Collider2D body, Collider2D other) in now.Where(c => !Contacts.Contains(c)))
				Tell("OnCollisionEnter2D", body, other);
			foreach ((Collider2D body, Collider2D other) in Contacts.Where(c => !now.Contains(c)).ToList())
				Tell("OnCollisionExit2D", body, other);
			Contacts.Clear();
			Contacts.UnionWith(now);
		}

		static void Tell(string message, Collider2D body, Collider2D other)
		{
			foreach ((Collider2D side, Collider2D with) in new[] { (body, other), (other, body) })
				if (side.gameObject.activeInHierarchy)
					foreach (MonoBehaviour b in side.gameObject.components.OfType<MonoBehaviour>().ToList())
						b.Call(message, new Collision2D { gameObject = with.gameObject });
		}
	}
}
