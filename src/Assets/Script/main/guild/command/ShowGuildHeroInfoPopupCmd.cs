// Shows a hero lent at the guild inn in the hero info popup.

namespace rot.main.guild
{
	public class ShowGuildHeroInfoPopupCmd : BaseShowPopupCmd
	{
		[Inject]
		public HeroCollectData collectData { get; set; }

		public override void Execute()
		{
			HeroInfoPopup popup = GetInstance<HeroInfoPopup>();
			popup.ShowOnlyHero(collectData);
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Popup/HeroInfoPopup";
		}

		protected override string GetInjectName()
		{
			return "HeroInfoPopup";
		}
	}
}
