// Shows the guild level-up popup.

namespace rot.main.guild
{
	public class ShowGuildLevelUpPopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			GuildLevelUpPopup popup = GetInstance<GuildLevelUpPopup>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/GuildLevelUpPopup";
		}

		protected override string GetInjectName()
		{
			return "GuildLevelUpPopup";
		}
	}
}
