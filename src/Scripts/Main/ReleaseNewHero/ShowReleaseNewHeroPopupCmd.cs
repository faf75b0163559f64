namespace rot.main.releaseNewHero
{
	// The new-hero release event's screen, from the main screen's event button.
	public class ShowReleaseNewHeroPopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			GetInstance<ReleaseNewHeroPopup>().Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/ReleaseNewHero/ReleaseNewHeroPopup";
		}

		protected override string GetInjectName()
		{
			return "ReleaseNewHeroPopup";
		}
	}
}
