using rot.main.dailyboss;

namespace rot.command.dailyboss
{
	public class ShowDailyBossHeroPopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			DailyBossHeroPopup popup = GetInstance<DailyBossHeroPopup>();
			popup.Show(InventoryTabType.HERO);
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/DailyBoss/DailyBossHeroPopup";
		}

		protected override string GetInjectName()
		{
			return "DailyBossHeroPopup";
		}
	}
}
