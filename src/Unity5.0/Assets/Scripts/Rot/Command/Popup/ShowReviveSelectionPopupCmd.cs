namespace rot.command
{
	// The leader fell: the revive popup offers to fight on (ReviveSelectionMediator revives or ends the battle).
	public class ShowReviveSelectionPopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			ReviveSelectionView popup = GetInstance<ReviveSelectionView>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Popup/RevivePanel";
		}

		protected override string GetInjectName()
		{
			return InjectName.REVIVE_PANEL;
		}
	}
}
