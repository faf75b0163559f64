namespace rot.main.components
{
	// Overlap tests between an area (any shape) and a body (its circle) on the ground plane.
	public static class ColliderManager
	{
		public static bool IsCollided(TransformComponent area, TransformComponent target)
		{
			if (area == null || target == null)
				return false;
			if (area.Collider == null || (target.Collider != null && !(target.Collider is CircleCollider) && area.Collider is CircleCollider))
			{
				TransformComponent t = area; area = target; target = t;
			}
			if (area.Collider == null)
				return false;
			CircleCollider body = target.Collider as CircleCollider;
			float bodyRadius = body != null ? body.radius : target.modelRadius;
			return area.Collider.DistanceOutside(area.absolutePos, area.forward, target.absolutePos) <= bodyRadius;
		}
	}
}
