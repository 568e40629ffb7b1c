// Stand-in for the Unity engine: box colliders, their contacts and ray casts.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Every collider here is an axis-aligned box centred on transform.position. In Unity, size
	/// belongs to BoxCollider, not to the base Collider.
	/// </summary>
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;

		internal bool Overlaps(Collider other)
		{
			Vector3 d = transform.position - other.transform.position;
			Vector3 reach = (size + other.size) * 0.5f;
			return Math.Abs(d.x) < reach.x && Math.Abs(d.y) < reach.y && Math.Abs(d.z) < reach.z;
		}

		// How far along the ray the box begins; -1 when the ray misses it or starts inside it.
		internal float Distance(Vector3 origin, Vector3 direction)
		{
			float[] o = { origin.x, origin.y, origin.z };
			float[] d = { direction.x, direction.y, direction.z };
			float[] c = { transform.position.x, transform.position.y, transform.position.z };
			float[] s = { size.x, size.y, size.z };
			float near = 0;
			float far = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				float min = c[i] - s[i] / 2 - o[i];
				float max = c[i] + s[i] / 2 - o[i];
				if (d[i] == 0)
				{
					if (min > 0 || max < 0)
					{
						return -1;
					}
					continue;
				}
				near = Math.Max(near, Math.Min(min / d[i], max / d[i]));
				far = Math.Min(far, Math.Max(min / d[i], max / d[i]));
			}
			return near > 0 && near <= far ? near : -1;
		}
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
		{
			return Raycast(origin, direction, out RaycastHit hit, maxDistance);
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			direction = direction * (1 / Vector3.Distance(direction, new Vector3()));
			foreach (Collider box in Engine.Colliders())
			{
				float distance = box.Distance(origin, direction);
				if (distance >= 0 && distance <= maxDistance)
				{
					maxDistance = distance;
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
