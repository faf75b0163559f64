using rot.main.dailyboss;

namespace rot.command.dailyboss
{
	public class ShowDailyBossToolTipCmd : BaseShowPopupCmd
	{
		[Inject]
		public string text { get; set; }

		public override void Execute()
		{
			DailyBossToolTip popup = GetInstance<DailyBossToolTip>();
			popup.Show(text);
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/DailyBoss/DailyBossToolTip";
		}

		protected override string GetInjectName()
		{
			return "DailyBossToolTip";
		}
	}
}
