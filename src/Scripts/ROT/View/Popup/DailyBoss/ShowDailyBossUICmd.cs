using rot.main.dailyboss;

namespace rot.command.dailyboss
{
	public class ShowDailyBossUICmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			DailyBossUI popup = GetInstance<DailyBossUI>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/DailyBoss/DailyBossUI";
		}

		protected override string GetInjectName()
		{
			return "DailyBossUI";
		}
	}
}
