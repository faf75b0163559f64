// Shows the guild check-in rewards.

namespace rot.main.guild
{
	public class ShowGuildCheckInRewardPopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			GuildCheckInRewardPopup popup = GetInstance<GuildCheckInRewardPopup>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/GuildCheckInRewardPopup";
		}

		protected override string GetInjectName()
		{
			return "GuildCheckInRewardPopup";
		}
	}
}
