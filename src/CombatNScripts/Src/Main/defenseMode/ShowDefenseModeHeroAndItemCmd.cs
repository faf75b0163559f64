namespace rot.command.defense
{
	public class ShowDefenseModeHeroAndItemCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			DefenseModeHeroAndItemPopup popup = GetInstance<DefenseModeHeroAndItemPopup>();
			popup.Show(InventoryTabType.HERO);
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/DefenseMode/DefenseModeHeroAndItemPopup";
		}

		protected override string GetInjectName()
		{
			return "DefenseModeHeroAndItemPopup";
		}
	}
}
