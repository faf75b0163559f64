// Shows the guild's history (action logs).

namespace rot.main.guild
{
	public class ShowGuildHistoryPopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			GuildHistoryPopup popup = GetInstance<GuildHistoryPopup>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/GuildHistoryPopup";
		}

		protected override string GetInjectName()
		{
			return "GuildHistoryPopup";
		}
	}
}
