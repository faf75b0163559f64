// Shows the guild coin donation popup.

namespace rot.main.guild
{
	public class ShowGuildDonationPopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			GuildDonationPopup popup = GetInstance<GuildDonationPopup>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/GuildDonationPopup";
		}

		protected override string GetInjectName()
		{
			return "GuildDonationPopup";
		}
	}
}
