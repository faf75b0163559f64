// Shows the joining requests waiting for the guild's answer.

namespace rot.main.guild
{
	public class ShowGuildJoiningRequestPendingPopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			GuildJoiningRequestPendingPopup popup = GetInstance<GuildJoiningRequestPendingPopup>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/GuildJoiningRequestPendingPopup";
		}

		protected override string GetInjectName()
		{
			return "GuildJoiningRequestPendingPopup";
		}
	}
}
