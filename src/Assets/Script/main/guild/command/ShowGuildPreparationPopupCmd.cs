// Shows the guild screen for a player with no guild (create, search, join).

namespace rot.main.guild
{
	public class ShowGuildPreparationPopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			GuildPreparationPopup popup = GetInstance<GuildPreparationPopup>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/GuildPreparationPopup";
		}

		protected override string GetInjectName()
		{
			return "GuildPreparationPopup";
		}
	}
}
