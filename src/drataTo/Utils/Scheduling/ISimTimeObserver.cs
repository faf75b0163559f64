namespace drataTo.Utils.Scheduling
{
	public interface ISimTimeObserver
	{
		// dt: the simulated milliseconds since the last call.
		void OnSimTime(uint dt);
	}
}
