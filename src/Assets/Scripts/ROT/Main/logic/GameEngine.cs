using drataTo.Utils.Core;
using drataTo.Utils.Scheduling;

namespace rot.main.logic
{
	// The battle's simulation clock: made once by the context, it starts the sim-time engine that the managers observe.
	public class GameEngine
	{
		// milliseconds of simulated time per frame (30 steps a second)
		public const int SIM_TIME_PER_FRAME = 33;

		public GameEngine()
		{
			if (Service.Get<SimTimeEngine>() == null)
			{
				new SimTimeEngine();
			}
		}
	}
}
