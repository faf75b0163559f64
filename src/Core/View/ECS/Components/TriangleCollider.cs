using UnityEngine;

namespace rot.main.components
{
	// A cone: apex at the origin, opening along forward to a base of width at distance height.
	public class TriangleCollider : ICollider
	{
		public float width;
		public float height;

		public TriangleCollider(float width, float height)
		{
			this.width = width;
			this.height = height;
		}

		public float DistanceOutside(Vector3 origin, Vector3 forward, Vector3 point)
		{
			Vector2 f = new Vector2(forward.x, forward.z).normalized;
			Vector2 d = new Vector2(point.x - origin.x, point.z - origin.z);
			float along = Vector2.Dot(d, f);
			float side = Mathf.Abs(f.x * d.y - f.y * d.x);
			if (height <= 0f)
				return d.magnitude;
			float halfWidth = width / 2f * Mathf.Clamp01(along / height);
			float outAlong = along < 0f ? -along : Mathf.Max(0f, along - height);
			float outSide = Mathf.Max(0f, side - halfWidth);
			return Mathf.Sqrt(outAlong * outAlong + outSide * outSide);
		}
	}
}
