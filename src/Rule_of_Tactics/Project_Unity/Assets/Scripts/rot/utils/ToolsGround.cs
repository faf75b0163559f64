using UnityEngine;

namespace rot.utils
{
	// Ground-plane distances between a 2D point (x, z kept in x, y) and a 3D position.
	public static partial class Tools
	{
		public static float SquareDistance(this Vector2 ground, Vector3 pos)
		{
			float dx = ground.x - pos.x, dz = ground.y - pos.z;
			return dx * dx + dz * dz;
		}
	}
}
