// Shows the guild master's management popup (requests, info, leader, disband).

namespace rot.main.guild
{
	public class ShowGuildManagementPopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			GuildManagementPopup popup = GetInstance<GuildManagementPopup>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/GuildManagementPopup";
		}

		protected override string GetInjectName()
		{
			return "GuildManagementPopup";
		}
	}
}
