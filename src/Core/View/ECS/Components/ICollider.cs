using UnityEngine;

namespace rot.main.components
{
	// A hit shape laid on the ground (XZ plane) at a TransformComponent's position, facing its forward.
	public interface ICollider
	{
		// how far a point lies outside the shape (0 inside)
		float DistanceOutside(Vector3 origin, Vector3 forward, Vector3 point);
	}
}
