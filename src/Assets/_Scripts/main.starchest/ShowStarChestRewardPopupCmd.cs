namespace rot.main.starchest
{
	// A star chest tapped on the world map: its rewards, the stars held against the stars it needs, and its collect button.
	public class ShowStarChestRewardPopupCmd : BaseShowPopupCmd
	{
		[Inject]
		public ScenarioStarChestInfo info { get; set; }

		public override void Execute()
		{
			GetInstance<StarChestRewardPopup>().Show(info);
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Popup/StarChestRewardPopup";
		}

		protected override string GetInjectName()
		{
			return "StarChestRewardPopup";
		}
	}
}
