// Plain stand-in of the Unity engine: plain 2D physics (bodies moved by their velocity, boxes and circles, enter messages).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity { get; set; }
		public float mass { get; set; } = 1f;
		public bool isKinematic { get; set; }
		public Vector2 position
		{
			get { return transform.position; }
			set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
		}
	}

	// Sizes follow the transform's scale; rotation is ignored.
	public class Collider2D : Behaviour
	{
		public bool isTrigger { get; set; }
		internal Vector2 Center { get { return transform.position; } }
		internal virtual Vector2 HalfSize { get { return Vector2.zero; } }
		internal virtual float Radius { get { return -1f; } }   // circles only

		internal bool Overlaps(Collider2D other)
		{
			if (Radius < 0f && other.Radius < 0f)
			{
				Vector2 d = Center - other.Center, h = HalfSize + other.HalfSize;
				return Math.Abs(d.x) < h.x && Math.Abs(d.y) < h.y;
			}
			if (Radius >= 0f && other.Radius >= 0f)
			{
				return (Center - other.Center).magnitude < Radius + other.Radius;
			}
			Collider2D circle = Radius >= 0f ? this : other, box = Radius >= 0f ? other : this;
			return circle.Radius > (circle.Center - box.Closest(circle.Center)).magnitude;
		}

		Vector2 Closest(Vector2 p)
		{
			Vector2 c = Center, h = HalfSize;
			return new Vector2(Mathf.Clamp(p.x, c.x - h.x, c.x + h.x), Mathf.Clamp(p.y, c.y - h.y, c.y + h.y));
		}

		public bool OverlapPoint(Vector2 point)
		{
			return Radius >= 0f ? (point - Center).magnitude <= Radius : Closest(point) == point;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = Vector2.one;
		internal override Vector2 HalfSize
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return new Vector2(size.x * Math.Abs(s.x), size.y * Math.Abs(s.y)) * 0.5f;
			}
		}
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius { get; set; } = 0.5f;
		internal override float Radius
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y));
			}
		}
		internal override Vector2 HalfSize { get { return new Vector2(Radius, Radius); } }
	}

	public class Collision2D
	{
		internal Collision2D(Collider2D other) { collider = other; }
		public Collider2D collider { get; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics2D
	{
		internal static HashSet<(int, int)> contacts = new HashSet<(int, int)>();

		public static Collider2D OverlapPoint(Vector2 point)
		{
			return EngineHost.Live<Collider2D>().Find(c => c.enabled && c.OverlapPoint(point));
		}

		// One fixed step: bodies move by their velocity, then each pair that starts to overlap gets its enter messages.
		internal static void Step()
		{
			foreach (Rigidbody2D body in EngineHost.Live<Rigidbody2D>())
			{
				// Only the velocity moves a body here: there is no gravity, and overlapping solid
				// colliders are not pushed apart. Unity pulls dynamic bodies down by their gravity
				// scale and separates colliding ones.
				body.position += body.velocity * EngineHost.FrameTime;
			}
			List<Collider2D> colliders = EngineHost.Live<Collider2D>().FindAll(c => c.enabled);
			List<bool> hasBody = colliders.ConvertAll(c => c.GetComponent<Rigidbody2D>() != null);
			var now = new HashSet<(int, int)>();
			var entered = new List<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider2D a = colliders[i], b = colliders[j];
					if (ReferenceEquals(a.gameObject, b.gameObject) || !hasBody[i] && !hasBody[j] || !a.Overlaps(b))
					{
						continue;
					}
					var key = (Math.Min(a.GetHashCode(), b.GetHashCode()), Math.Max(a.GetHashCode(), b.GetHashCode()));
					now.Add(key);
					if (!contacts.Contains(key))
					{
						entered.Add((a, b));
					}
				}
			}
			contacts = now;
			// Only enter messages are sent, while Unity also sends OnCollisionStay2D,
			// OnCollisionExit2D and the trigger stay and exit messages.
			foreach ((Collider2D a, Collider2D b) in entered)
			{
				Enter(a, b);
				Enter(b, a);
			}
		}

		static void Enter(Collider2D self, Collider2D other)
		{
			if (self.isTrigger || other.isTrigger)
			{
				EngineHost.SendToObject(self.gameObject, "OnTriggerEnter2D", other);
			}
			else
			{
				EngineHost.SendToObject(self.gameObject, "OnCollisionEnter2D", new Collision2D(other));
			}
		}
	}
}
