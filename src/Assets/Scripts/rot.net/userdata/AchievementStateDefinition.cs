using rot.config;
using rot.main.signals;

namespace rot.net
{
	// Says how an achievement shows from what the server told of it: claimed ones hide, unlocked ones wait
	// for their reward to be claimed, the rest are in progress; one the config doesn't hold shows nothing.
	public class AchievementStateDefinition
	{
		private readonly int achievementId;
		private readonly bool isUnlocked;
		private readonly bool isClaimed;
		private readonly AchievementConfig config;

		public AchievementStateDefinition(int progress, int achievementId, bool isUnlocked, bool isClaimed, AchievementConfig config)
		{
			this.achievementId = achievementId;
			this.isUnlocked = isUnlocked;
			this.isClaimed = isClaimed;
			this.config = config;
		}

		public AchievementState define()
		{
			if (config == null || !config.achievements.ContainsKey(achievementId.ToString()))
			{
				return AchievementState.None;
			}
			if (isClaimed)
			{
				return AchievementState.Hide;
			}
			if (isUnlocked)
			{
				return AchievementState.RewardReady;
			}
			return AchievementState.InProgress;
		}
	}
}
