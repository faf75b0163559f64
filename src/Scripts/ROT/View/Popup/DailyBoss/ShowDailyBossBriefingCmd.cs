using rot.main.dailyboss;

namespace rot.command.dailyboss
{
	public class ShowDailyBossBriefingCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			DailyBossBriefingPopup popup = GetInstance<DailyBossBriefingPopup>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/DailyBoss/DailyBossBriefingPopup";
		}

		protected override string GetInjectName()
		{
			return "DailyBossBriefingPopup";
		}
	}
}
