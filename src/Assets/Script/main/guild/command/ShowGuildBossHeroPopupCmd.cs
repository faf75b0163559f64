// Shows the hero and team screen for the guild boss team.

namespace rot.main.guild
{
	public class ShowGuildBossHeroPopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			GuildBossHeroPopup popup = GetInstance<GuildBossHeroPopup>();
			popup.Show(InventoryTabType.HERO);
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/GuildBossHeroPopup";
		}

		protected override string GetInjectName()
		{
			return "GuildBossHeroPopup";
		}
	}
}
