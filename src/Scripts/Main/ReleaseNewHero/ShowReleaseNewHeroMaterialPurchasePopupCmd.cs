namespace rot.main.releaseNewHero
{
	// The purchase of one of the event's materials.
	public class ShowReleaseNewHeroMaterialPurchasePopupCmd : BaseShowPopupCmd
	{
		[Inject]
		public int materialId { get; set; }

		public override void Execute()
		{
			GetInstance<ReleaseNewHeroMaterialPurchasePopup>().Show(materialId);
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/ReleaseNewHero/ReleaseNewHeroMaterialPurchasePopup";
		}

		protected override string GetInjectName()
		{
			return "ReleaseNewHeroMaterialPurchasePopup";
		}
	}
}
