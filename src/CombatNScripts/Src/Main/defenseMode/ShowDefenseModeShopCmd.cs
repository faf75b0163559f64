namespace rot.command.defense
{
	public class ShowDefenseModeShopCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			DefenseShopPopup popup = GetInstance<DefenseShopPopup>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/DefenseMode/DefenseShopPopup";
		}

		protected override string GetInjectName()
		{
			return InjectName.DEFENSE_SHOP_POPUP;
		}
	}
}
