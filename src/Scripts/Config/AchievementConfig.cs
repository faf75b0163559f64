using System.Collections.Generic;

namespace rot.config
{
	// The achievements (Config/AchievementConfig), keyed by achievement id: each is either a life-time one
	// (main quest) or a daily one, which its duration says.
	public class AchievementConfig
	{
		public Dictionary<string, AchievementStats> achievements = new Dictionary<string, AchievementStats>();
	}

	public class AchievementStats
	{
		public const string lifeDuration = "LifeTime";
		public const string dailyDuration = "Daily";

		public int id { get; set; }
		public string name { get; set; }
		public string duration { get; set; }
		public int target { get; set; }
	}
}
