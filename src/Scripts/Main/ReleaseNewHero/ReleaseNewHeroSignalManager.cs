using drataTo.Utils.Core;

namespace rot.main.releaseNewHero
{
	// The new-hero release event's signals, for views that reach them through Service
	public class ReleaseNewHeroSignalManager
	{
		[Inject]
		public ShowReleaseNewHeroMaterialPuchasePopupSignal showReleaseNewHeroMaterialPuchasePopupSignal { get; set; }
		[Inject]
		public ShowReleaseNewHeroRewardPopupSignal showReleaseNewHeroRewardPopupSignal { get; set; }
		[Inject]
		public HideReleaseNewHeroPopupSignal hideReleaseNewHeroPopupSignal { get; set; }
		[Inject]
		public HideReleaseNewHeroMaterialPurchasePopupSignal hideReleaseNewHeroMaterialPurchasePopupSignal { get; set; }
		[Inject]
		public SendExchangeReleaseNewHeroesRewardsSignal sendExchangeReleaseNewHeroesRewardsSignal { get; set; }

		public void Initialization()
		{
			Service.Set(this);
		}
	}
}
