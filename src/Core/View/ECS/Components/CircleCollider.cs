using UnityEngine;

namespace rot.main.components
{
	public class CircleCollider : ICollider
	{
		public float radius;

		public CircleCollider(float radius)
		{
			this.radius = radius;
		}

		public float DistanceOutside(Vector3 origin, Vector3 forward, Vector3 point)
		{
			float dx = point.x - origin.x, dz = point.z - origin.z;
			return Mathf.Max(0f, Mathf.Sqrt(dx * dx + dz * dz) - radius);
		}
	}
}
