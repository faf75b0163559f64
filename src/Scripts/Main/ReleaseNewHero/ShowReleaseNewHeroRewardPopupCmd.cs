using System.Collections.Generic;

namespace rot.main.releaseNewHero
{
	// The event's rewards under a title, with the sound the caller names (a reward received, or the list looked at).
	public class ShowReleaseNewHeroRewardPopupCmd : BaseShowPopupCmd
	{
		[Inject]
		public List<GiftInfo> rewards { get; set; }

		[Inject]
		public string title { get; set; }

		[Inject]
		public UISfx sfx { get; set; }

		public override void Execute()
		{
			SoundManager.Get().PlaySfx(sfx);
			GetInstance<ReleaseNewHeroRewardPopup>().Show(rewards, title);
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/ReleaseNewHero/ReleaseNewHeroRewardPopup";
		}

		protected override string GetInjectName()
		{
			return "ReleaseNewHeroRewardPopup";
		}
	}
}
