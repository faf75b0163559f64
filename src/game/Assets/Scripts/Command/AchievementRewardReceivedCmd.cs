using rot.net;
using strange.extensions.command.impl;

namespace rot.command
{
	// The player claims an unlocked achievement's reward: ask the server (OnAchievementClaimCommand answers).
	public class AchievementRewardReceivedCmd : Command
	{
		[Inject]
		public int achievementId { get; set; }

		[Inject]
		public ROTConnector connector { get; set; }

		public override void Execute()
		{
			connector.SendAchievementClaimRequest(achievementId);
		}
	}
}
