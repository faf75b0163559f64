namespace rot.command
{
	public class ShowStatisticsPopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			StatisticsPopup popup = GetInstance<StatisticsPopup>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Popup/StatisticsPopup";
		}

		protected override string GetInjectName()
		{
			return InjectName.STATISTICS_POPUP;
		}
	}
}
