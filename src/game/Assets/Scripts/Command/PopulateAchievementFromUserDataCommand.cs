using strange.extensions.command.impl;

namespace rot.command
{
	// The player's achievements changed as a whole (user data read, a reward claimed): the achievement popup,
	// when open, lists them again.
	public class PopulateAchievementFromUserDataCommand : Command
	{
		[Inject]
		public rot.net.AchievementData data { get; set; }

		public override void Execute()
		{
			if (injectionBinder.GetBinding<AchievementPopup>("AchievementPopup") == null)
			{
				return;
			}
			AchievementPopup popup = injectionBinder.GetInstance<AchievementPopup>("AchievementPopup");
			if (popup != null && NGUITools.GetActive(popup.gameObject))
			{
				popup.Populate(data);
			}
		}
	}
}
