using drataTo.Utils.Core;
using rot.config;
using rot.main.signals;
using strange.extensions.command.impl;

namespace rot.command
{
	// The server moved one achievement: an achievement that became claimable is announced by the notification bar,
	// and the achievement popup, when open, shows the new state.
	public class AchievementServerRespondCmd : Command
	{
		[Inject]
		public AchievementData data { get; set; }

		public override void Execute()
		{
			AchievementConfig config = Service.Get<ConfigManager>().GetAchievementConfig();
			AchievementStats stats = null;
			if (config != null)
			{
				config.achievements.TryGetValue(data.id.ToString(), out stats);
			}
			if ((AchievementState)data.state == AchievementState.RewardReady && stats != null && NotificationManager.Get() != null)
			{
				AchievementTabType tab = stats.duration == AchievementStats.dailyDuration ? AchievementTabType.Daily : AchievementTabType.LifeTime;
				NotificationManager.Get().AddAchievementNotification(tab, Localization.Get(stats.name));
			}
			if (injectionBinder.GetBinding<AchievementPopup>("AchievementPopup") != null)
			{
				AchievementPopup popup = injectionBinder.GetInstance<AchievementPopup>("AchievementPopup");
				if (popup != null && NGUITools.GetActive(popup.gameObject))
				{
					popup.UpdateAchievement(data);
				}
			}
		}
	}
}
