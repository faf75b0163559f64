namespace RVO
{
	// A directed line: the allowed half-plane of velocities lies on its left.
	public struct Line
	{
		public Vector2 direction;
		public Vector2 point;
	}
}
