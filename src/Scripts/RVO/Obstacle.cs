namespace RVO
{
	// A polygon corner of a static obstacle; obstacles are linked in order around their polygon.
	public class Obstacle
	{
		public Obstacle next_;
		public Obstacle previous_;
		public Vector2 direction_;
		public Vector2 point_;
		public int id_;
		public bool convex_;
	}
}
