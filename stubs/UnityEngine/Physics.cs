// Stand-in for the Unity engine's plain physics: a Collider is an axis-aligned box of size centred on
// its object (rotation ignored); CharacterController.Move stops an axis at other solid boxes; triggers
// report OnTriggerEnter and OnTriggerStay; Physics.Raycast finds the nearest box.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;

		internal bool Overlaps(Collider other, Vector3 offset)
		{
			var a = Vector3.Add(transform.position, offset);
			var b = other.transform.position;
			return Math.Abs(a.x - b.x) * 2 < size.x + other.size.x
				&& Math.Abs(a.y - b.y) * 2 < size.y + other.size.y
				&& Math.Abs(a.z - b.z) * 2 < size.z + other.size.z;
		}
	}

	public class CharacterController : Collider
	{
		Vector3 lastVelocity;

		public Vector3 velocity { get { return lastVelocity; } }

		/// <summary>
		/// Moves along x, y and z in turn, skipping an axis whose step would overlap a solid collider
		/// of another object outside this one's children.
		/// </summary>
		public void Move(Vector3 motion)
		{
			var solid = Physics.Active().Where(c => !c.isTrigger && c.gameObject != gameObject && !Within(c.transform)).ToArray();
			var start = transform.position;
			var step = new[] { new Vector3(motion.x, 0, 0), new Vector3(0, motion.y, 0), new Vector3(0, 0, motion.z) };
			foreach (var s in step)
				if (!solid.Any(c => Overlaps(c, s)))
					transform.position = Vector3.Add(transform.position, s);
			lastVelocity = Time.deltaTime > 0 ? Vector3.Sub(transform.position, start) * (1 / Time.deltaTime) : new Vector3();
		}

		bool Within(Transform t)
		{
			for (; !(t is null); t = t.parent)
				if (t == transform)
					return true;
			return false;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get { return GetComponent<CharacterController>().velocity; } }
	}

	public static class Physics
	{
		internal static IEnumerable<Collider> Active()
		{
			return Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>());
		}

		/// <summary>
		/// After the frame's Updates: for each trigger and each other collider whose boxes overlap,
		/// OnTriggerEnter to both objects the first frame, OnTriggerStay each frame after.
		/// </summary>
		internal static void Triggers(HashSet<(Collider, Collider)> touching)
		{
			var all = Active().ToArray();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++)
				{
					Collider a = all[i], b = all[j];
					if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && a.Overlaps(b, new Vector3()))
						now.Add((a, b));
				}
			foreach (var (a, b) in now)
			{
				var message = touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
				Send(a, message, b);
				Send(b, message, a);
			}
			touching.Clear();
			touching.UnionWith(now);
		}

		static void Send(Collider to, string message, Collider other)
		{
			if (to.gameObject.activeInHierarchy)
				foreach (var c in to.gameObject.components.OfType<MonoBehaviour>().ToArray())
					Engine.Call(c, message, other);
		}

		/// <summary>
		/// The nearest box that the ray hits.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (var c in Active())
			{
				var p = c.transform.position;
				float near = 0, far = float.MaxValue;
				float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
				float[] centre = { p.x, p.y, p.z }, half = { c.size.x / 2, c.size.y / 2, c.size.z / 2 };
				for (int i = 0; i < 3 && near <= far; i++)
				{
					if (Math.Abs(d[i]) < 1e-9f)
					{
						if (Math.Abs(o[i] - centre[i]) > half[i])
							far = -1;
						continue;
					}
					float t1 = (centre[i] - half[i] - o[i]) / d[i], t2 = (centre[i] + half[i] - o[i]) / d[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && near < nearest)
				{
					nearest = near;
					hitInfo.point = Vector3.Add(ray.origin, ray.direction * near);
				}
			}
			return nearest < float.MaxValue;
		}
	}
}
