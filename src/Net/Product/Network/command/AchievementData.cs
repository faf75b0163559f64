namespace rot.command
{
	// What the server answered about one achievement: its id, its AchievementState (as int) and its progress.
	public class AchievementData
	{
		public int id;
		public int state;
		public int progress;

		public AchievementData(int id, int state, int progress)
		{
			this.id = id;
			this.state = state;
			this.progress = progress;
		}

		public AchievementData(int id, int state, rot.net.AchievementProgress achievementProgress)
			: this(id, state, achievementProgress != null ? achievementProgress.progress : 0)
		{
		}
	}
}
