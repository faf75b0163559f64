// Shows the members a guild master can hand the guild to.

namespace rot.main.guild
{
	public class ShowGuildSetLeaderPopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			GuildSetLeaderPopup popup = GetInstance<GuildSetLeaderPopup>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/GuildSetLeaderPopup";
		}

		protected override string GetInjectName()
		{
			return "GuildSetLeaderPopup";
		}
	}
}
