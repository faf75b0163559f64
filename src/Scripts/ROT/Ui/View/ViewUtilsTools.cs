namespace rot.main.view.utils
{
	// View-side maths helpers (views inside rot.main.view reach them as utils.Tools).
	public static class Tools
	{
		public static float Abs(float value)
		{
			return value < 0f ? -value : value;
		}
	}
}
