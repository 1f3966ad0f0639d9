// Stand-in for Unity's physics, plainly: axis-aligned box colliders, rigidbodies moved by velocity
// and gravity, raycasts, and OnCollisionEnter / OnTriggerEnter once per new contact.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Every collider here is a box built from center and size, scaled but not rotated with its
	/// transform; in Unity the base Collider has no size or center, and a BoxCollider turns with
	/// its object.
	/// </summary>
	public class Collider : Component
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		public bool isTrigger;
		public bool enabled = true;

		internal Vector3 Min => Bounds().min;
		internal Vector3 Max => Bounds().max;

		(Vector3 min, Vector3 max) Bounds()
		{
			Vector3 s = transform.lossyScale;
			Vector3 c = transform.TransformPoint(center);
			Vector3 half = new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) / 2;
			return (c - half, c + half);
		}

		internal Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
					if (t.GetComponent<Rigidbody>() is Rigidbody rb) return rb;
				return null;
			}
		}
	}

	public class CharacterController : Collider { }

	public class ControllerColliderHit { }

	public enum ForceMode { Force, VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;

		public void AddForce(Vector3 force) => AddForce(force, ForceMode.Force);
		public void AddForce(Vector3 force, ForceMode mode)
		{
			// A unit mass: a force adds force * step, a velocity change adds itself.
			velocity += mode == ForceMode.Force ? force * Time.fixedDeltaTime : force;
		}
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject => collider.gameObject;
		public Transform transform => collider.transform;
		public ContactPoint[] contacts { get; internal set; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
		public Transform transform => collider?.transform;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		internal static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

		static List<Collider> Live() => Host.objects.Where(o => !o.destroyed && o.activeInHierarchy)
			.SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToList();

		internal static void Step()
		{
			float dt = Time.fixedDeltaTime;
			foreach (var rb in Host.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Rigidbody>()).ToList())
			{
				if (rb.useGravity) rb.velocity += gravity * dt;
				rb.transform.position += rb.velocity * dt;
			}
			var colliders = Live();
			var now = new HashSet<(Collider, Collider)>();
			var entered = new List<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
					if (a.gameObject == b.gameObject || (ra == null && rb == null) || !Overlap(a, b)) continue;
					now.Add((a, b));
					if (!a.isTrigger && !b.isTrigger)
					{
						Block(ra, Normal(a, b));
						Block(rb, Normal(b, a));
					}
					if (!contacts.Contains((a, b))) entered.Add((a, b));
				}
			contacts.Clear();
			contacts.UnionWith(now);
			// Only enter messages are sent; Unity also sends OnCollisionStay, OnCollisionExit,
			// OnTriggerStay and OnTriggerExit.
			foreach (var (a, b) in entered)
			{
				if (a.isTrigger || b.isTrigger)
				{
					Host.SendMessage(a.gameObject, "OnTriggerEnter", b);
					Host.SendMessage(b.gameObject, "OnTriggerEnter", a);
				}
				else
				{
					Host.SendMessage(a.gameObject, "OnCollisionEnter", Hit(b, a));
					Host.SendMessage(b.gameObject, "OnCollisionEnter", Hit(a, b));
				}
			}
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 amin = a.Min, amax = a.Max, bmin = b.Min, bmax = b.Max;
			return amin.x < bmax.x && bmin.x < amax.x && amin.y < bmax.y && bmin.y < amax.y && amin.z < bmax.z && bmin.z < amax.z;
		}

		/// <summary>The axis of least overlap, pointing from other toward self.</summary>
		static Vector3 Normal(Collider self, Collider other)
		{
			Vector3 d = (self.Min + self.Max) / 2 - (other.Min + other.Max) / 2;
			float ox = Math.Min(self.Max.x, other.Max.x) - Math.Max(self.Min.x, other.Min.x);
			float oy = Math.Min(self.Max.y, other.Max.y) - Math.Max(self.Min.y, other.Min.y);
			float oz = Math.Min(self.Max.z, other.Max.z) - Math.Max(self.Min.z, other.Min.z);
			if (oy <= ox && oy <= oz) return new Vector3(0, d.y < 0 ? -1 : 1, 0);
			if (ox <= oz) return new Vector3(d.x < 0 ? -1 : 1, 0, 0);
			return new Vector3(0, 0, d.z < 0 ? -1 : 1);
		}

		/// <summary>A solid contact stops the motion into the other collider.</summary>
		static void Block(Rigidbody rb, Vector3 normal)
		{
			// Only the velocity into the contact is removed; bodies that already overlap are not
			// pushed apart, as Unity's solver would push them.
			if (rb == null) return;
			float into = Vector3.Dot(rb.velocity, normal);
			if (into < 0) rb.velocity -= normal * into;
		}

		static Collision Hit(Collider other, Collider self)
		{
			Vector3 min = new Vector3(Math.Max(self.Min.x, other.Min.x), Math.Max(self.Min.y, other.Min.y), Math.Max(self.Min.z, other.Min.z));
			Vector3 max = new Vector3(Math.Min(self.Max.x, other.Max.x), Math.Min(self.Max.y, other.Max.y), Math.Min(self.Max.z, other.Max.z));
			return new Collision { collider = other, contacts = new[] { new ContactPoint { point = (min + max) / 2, normal = Normal(self, other) } } };
		}

		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = default;
			float best = maxDistance;
			bool found = false;
			foreach (var c in Live())
			{
				if (Enter(ray, c.Min, c.Max) is float t && t <= best)
				{
					best = t;
					hit = new RaycastHit { point = ray.GetPoint(t), distance = t, collider = c };
					found = true;
				}
			}
			return found;
		}

		/// <summary>Slab test: the distance at which the ray enters the box, or null.</summary>
		static float? Enter(Ray ray, Vector3 min, Vector3 max)
		{
			float tmin = 0, tmax = float.PositiveInfinity;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-8f)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) return null;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				tmin = Math.Max(tmin, Math.Min(t1, t2));
				tmax = Math.Min(tmax, Math.Max(t1, t2));
				if (tmin > tmax) return null;
			}
			// A ray starting inside a box gets 0 and counts as a hit here; Unity's raycasts do not
			// detect colliders that contain the ray's origin.
			return tmin;
		}
	}
}
