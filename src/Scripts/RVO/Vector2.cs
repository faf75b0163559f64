namespace RVO
{
	// The game's own RVO copy keeps its own two-dimensional vector (x_ is the world x, y_ the world z).
	public struct Vector2
	{
		public float x_;
		public float y_;

		public Vector2(float x, float y)
		{
			x_ = x;
			y_ = y;
		}

		public static float operator *(Vector2 a, Vector2 b) { return a.x_ * b.x_ + a.y_ * b.y_; }
		public static Vector2 operator *(Vector2 a, float s) { return new Vector2(a.x_ * s, a.y_ * s); }
		public static Vector2 operator *(float s, Vector2 a) { return new Vector2(a.x_ * s, a.y_ * s); }
		public static Vector2 operator /(Vector2 a, float s) { return new Vector2(a.x_ / s, a.y_ / s); }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x_ + b.x_, a.y_ + b.y_); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x_ - b.x_, a.y_ - b.y_); }
		public static Vector2 operator -(Vector2 a) { return new Vector2(-a.x_, -a.y_); }

		public override string ToString() { return "(" + x_ + "," + y_ + ")"; }
	}

	public static class RVOMath
	{
		public const float RVO_EPSILON = 0.00001f;

		public static float abs(Vector2 v) { return (float)System.Math.Sqrt(v * v); }
		public static float absSq(Vector2 v) { return v * v; }
		public static float det(Vector2 a, Vector2 b) { return a.x_ * b.y_ - a.y_ * b.x_; }
		public static float sqr(float s) { return s * s; }
		public static Vector2 normalize(Vector2 v) { float l = abs(v); return l > RVO_EPSILON ? v / l : new Vector2(); }
	}
}
