/*
 * Gets the pause panel from the base popup command, using the prefab path and name given here, and
 * shows it.
 */
namespace rot.command
{
	public class ShowPausePopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			PausePanelView view = GetInstance<PausePanelView>();
			view.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Popup/PausePanel";
		}

		protected override string GetInjectName()
		{
			return "PausePanel";
		}
	}
}
