namespace rot.main.logic
{
	// The battle's fixed simulation step.
	public static class GameEngine
	{
		// milliseconds of simulated time per frame (30 steps a second)
		public const int SIM_TIME_PER_FRAME = 33;
	}
}
