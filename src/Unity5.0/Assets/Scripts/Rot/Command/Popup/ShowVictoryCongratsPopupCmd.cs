using rot.main.view;

namespace rot.command
{
	public class ShowVictoryCongratsPopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			VictoryCongratsView popup = GetInstance<VictoryCongratsView>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Popup/VictoryCongratsPopup";
		}

		protected override string GetInjectName()
		{
			return InjectName.VICTORY_CONGRATS_POPUP;
		}
	}
}
