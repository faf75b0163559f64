using UnityEngine;

namespace rot.main.components
{
	// A band of half-width radius along forward from the origin for length, with rounded ends.
	public class RectangleCollider : ICollider
	{
		public float length;
		public float radius;

		public RectangleCollider(float length, float radius)
		{
			this.length = length;
			this.radius = radius;
		}

		public float DistanceOutside(Vector3 origin, Vector3 forward, Vector3 point)
		{
			Vector2 f = new Vector2(forward.x, forward.z).normalized;
			Vector2 d = new Vector2(point.x - origin.x, point.z - origin.z);
			float along = Mathf.Clamp(Vector2.Dot(d, f), 0f, Mathf.Max(0f, length));
			return Mathf.Max(0f, (d - f * along).magnitude - radius);
		}
	}
}
