// Shows the guild notice editor.

namespace rot.main.guild
{
	public class ShowGuildEditNoticePopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			GuildNoticeEditPopup popup = GetInstance<GuildNoticeEditPopup>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/GuildNoticeEditPopup";
		}

		protected override string GetInjectName()
		{
			return "GuildNoticeEditPopup";
		}
	}
}
