namespace rot.net.analytics
{
	public class TrackNormalScenarioEnter : IntTrackingData
	{
		public TrackNormalScenarioEnter(int scenarioId) : base(scenarioId) { }
		public override string Metric { get { return "trackNormalScenarioEnter"; } }
	}

	public class TrackNormalScenarioProgression : IntTrackingData
	{
		public TrackNormalScenarioProgression(int scenarioId) : base(scenarioId) { }
		public override string Metric { get { return "trackNormalScenarioProgression"; } }
	}

	public class TrackLevelProgression : IntTrackingData
	{
		public TrackLevelProgression(int level) : base(level) { }
		public override string Metric { get { return "trackLevelProgression"; } }
	}

	public class TrackTowerProgression : IntTrackingData
	{
		public TrackTowerProgression(int floorId) : base(floorId) { }
		public override string Metric { get { return "trackTowerProgression"; } }
	}

	public class TrackCombine : IntTrackingData
	{
		public TrackCombine(int userLevel) : base(userLevel) { }
		public override string Metric { get { return "trackCombine"; } }
	}

	public class TrackUpgrade : IntTrackingData
	{
		public TrackUpgrade(int userLevel) : base(userLevel) { }
		public override string Metric { get { return "trackUpgrade"; } }
	}

	public class TrackArenaStartBattle : TrackingData
	{
		public override string Metric { get { return "trackArenaStartBattle"; } }

		public override object[] GetParams()
		{
			return new object[0];
		}
	}
}
