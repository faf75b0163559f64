using rot.main.view.ToDTower;

namespace rot.command
{
	public class ShowTowerOfDevilUICmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			TowerOfDevilUI popup = GetInstance<TowerOfDevilUI>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/TowerOfDevil/TowerOfDevilUI";
		}

		protected override string GetInjectName()
		{
			return InjectName.TOWER_OF_DEVIL_UI;
		}
	}
}
