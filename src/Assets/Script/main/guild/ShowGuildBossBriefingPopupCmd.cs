// Shows the guild boss briefing (the guild boss team and the start button).

namespace rot.main.guild
{
	public class ShowGuildBossBriefingPopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			GuildBossBriefingPopup popup = GetInstance<GuildBossBriefingPopup>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/GuildBossBriefingPopup";
		}

		protected override string GetInjectName()
		{
			return "GuildBossBriefingPopup";
		}
	}
}
