// Shows the guild's member list.

namespace rot.main.guild
{
	public class ShowGuildMemberListPopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			GuildMemberListPopup popup = GetInstance<GuildMemberListPopup>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/GuildMemberListPopup";
		}

		protected override string GetInjectName()
		{
			return "GuildMemberListPopup";
		}
	}
}
