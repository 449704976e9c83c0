// Stand-in for Unity 4.6's UnityEngine (not Unity's code): rigidbodies with gravity and drag, holding joints, sphere and box colliders, raycasts.
using System;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public float drag { get; set; }
		public float mass { get; set; } = 1f;
		public bool isKinematic { get; set; }
		public bool useGravity { get; set; } = true;
		public RigidbodyConstraints constraints { get; set; }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;

		internal virtual bool Intersect(Ray ray, out float distance, out Vector3 normal)
		{
			distance = 0f;
			normal = Vector3.zero;
			return false;
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;

		internal override bool Intersect(Ray ray, out float distance, out Vector3 normal)
		{
			distance = 0f;
			normal = Vector3.zero;
			Vector3 c = transform.TransformPoint(center), s = transform.lossyScale;
			float r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
			Vector3 oc = ray.origin - c;
			float b = Vector3.Dot(oc, ray.direction);
			float disc = b * b - (Vector3.Dot(oc, oc) - r * r);
			if (disc < 0f)
			{
				return false;
			}
			distance = -b - (float)Math.Sqrt(disc);
			if (distance < 0f)
			{
				return false;
			}
			normal = (ray.GetPoint(distance) - c).normalized;
			return true;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;

		internal override bool Intersect(Ray ray, out float distance, out Vector3 normal)
		{
			distance = 0f;
			normal = Vector3.zero;
			Vector3 o0 = transform.InverseTransformPoint(ray.origin);
			Vector3 o = o0 - center;
			Vector3 d = transform.InverseTransformPoint(ray.origin + ray.direction) - o0;
			float tMin = float.NegativeInfinity, tMax = float.PositiveInfinity;
			int axis = -1;
			for (int i = 0; i < 3; i++)
			{
				float h = Math.Abs(size[i]) * 0.5f;
				if (Math.Abs(d[i]) < 1e-12f)
				{
					if (o[i] < -h || o[i] > h)
					{
						return false;
					}
					continue;
				}
				float t1 = (-h - o[i]) / d[i], t2 = (h - o[i]) / d[i];
				if (t1 > t2)
				{
					float k = t1;
					t1 = t2;
					t2 = k;
				}
				if (t1 > tMin)
				{
					tMin = t1;
					axis = i;
				}
				tMax = Math.Min(tMax, t2);
				if (tMin > tMax)
				{
					return false;
				}
			}
			if (axis < 0 || tMin < 0f)
			{
				return false;
			}
			distance = tMin;
			Vector3 n = Vector3.zero;
			n[axis] = d[axis] > 0f ? -1f : 1f;
			normal = (transform.rotation * n).normalized;
			return true;
		}
	}

	[RequireComponent(typeof(Rigidbody))]
	public class Joint : Component
	{
		Rigidbody body;
		internal Vector3 offset;

		public Rigidbody connectedBody
		{
			get => body;
			set
			{
				body = value;
				if (value != null)
				{
					offset = transform.position - value.transform.position;
				}
			}
		}
	}

	public struct SoftJointLimit
	{
		public float limit;
	}

	public class CharacterJoint : Joint
	{
		public Vector3 swingAxis { get; set; } = Vector3.up;
		public SoftJointLimit lowTwistLimit { get; set; }
		public SoftJointLimit highTwistLimit { get; set; }
		public SoftJointLimit swing1Limit { get; set; }
	}

	public class PhysicMaterial : Object
	{
		public PhysicMaterial(string name)
		{
			this.name = name;
		}
	}

	public class Collision
	{
		public Collider collider { get; set; }
	}

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Collider collider { get; set; }
		public Transform transform => collider == null ? null : collider.transform;
	}

	public static class Physics
	{
		public const int IgnoreRaycastLayer = 1 << 2;
		public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;

		public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			return Raycast(ray, out hitInfo, distance, DefaultRaycastLayers);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (Component c in UnityHost.Components)
			{
				Collider col = c as Collider;
				float t;
				Vector3 n;
				if (col == null || col.destroyed || !col.enabled || !col.owner.inScene || !col.owner.activeInHierarchy || ((1 << col.owner.layer) & layerMask) == 0)
				{
					continue;
				}
				if (col.Intersect(ray, out t, out n) && t <= distance)
				{
					distance = t;
					found = true;
					hitInfo = new RaycastHit { point = ray.GetPoint(t), normal = n, distance = t, collider = col };
				}
			}
			return found;
		}

		/// <summary>
		/// Only gravity and drag are integrated here. Bodies never collide, rotate or get collision
		/// messages, whereas Unity resolves contacts between colliders.
		/// </summary>
		internal static void Simulate(float dt)
		{
			foreach (Component c in UnityHost.Components)
			{
				if (c is Rigidbody rb && Moves(rb))
				{
					if (rb.useGravity)
					{
						rb.velocity += gravity * dt;
					}
					rb.velocity *= Math.Max(0f, 1f - rb.drag * dt);
					rb.transform.position += rb.velocity * dt;
				}
			}
			// A joint here pins the body at the offset taken when connectedBody was set, and
			// copies that body's velocity. So CharacterJoint limits and swingAxis have no effect,
			// whereas Unity's joints let the body swing and twist within them.
			foreach (Component c in UnityHost.Components)
			{
				if (c is Rigidbody rb && Moves(rb))
				{
					Joint j = rb.GetComponent<Joint>();
					if (j != null && j.connectedBody != null)
					{
						rb.transform.position = j.connectedBody.transform.position + j.offset;
						rb.velocity = j.connectedBody.velocity;
					}
				}
			}
		}

		static bool Moves(Rigidbody rb)
		{
			return !rb.destroyed && !rb.isKinematic && rb.owner.inScene && rb.owner.activeInHierarchy;
		}
	}
}
