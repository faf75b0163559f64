namespace rot.net
{
	// The player's achievements as the server sends them: one progress entry per achievement.
	public class AchievementData
	{
		public AchievementProgress[] achievementProgresses = new AchievementProgress[0];

		public AchievementData()
		{
		}
	}

	public class AchievementProgress
	{
		public string achievementId = "0";
		public int progress;
		public bool isUnlocked;
		public bool isClaimed;

		public AchievementProgress()
		{
		}
	}
}
