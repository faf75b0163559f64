namespace rot.net.analytics
{
	// One analytics event sent through SendTrackSignal: SendTrackCommand calls the AnalyticsWrapper method named Metric
	// with GetParams() as its arguments.
	public abstract class TrackingData
	{
		public abstract string Metric { get; }

		public abstract object[] GetParams();
	}

	// An event with one int argument (a level, a scenario or floor id).
	public abstract class IntTrackingData : TrackingData
	{
		protected int value;

		protected IntTrackingData(int value)
		{
			this.value = value;
		}

		public override object[] GetParams()
		{
			return new object[] { value };
		}
	}
}
