/*
 * Binds the material purchase popup view to two injected signals: the buy-success signal calls the
 * view's OnBuySuccess, and the hide signal calls its Hide. OnRegister adds both listeners and
 * OnRemove removes them. OnDestroy also calls OnRemove, so the view's handlers are detached when
 * the object is destroyed.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace rot.main.releaseNewHero {
	public class ReleaseNewHeroMaterialPurchasePopupMediator : Mediator {
	

		[Inject]
		public ReleaseNewHeroMaterialPurchasePopup view {get;set;}

		[Inject]
		public OnBuyReleaseNewHeroMaterialSuccessSignal onBuyReleaseNewHeroMaterialSuccessSignal {get;set;}

		[Inject]
		public HideReleaseNewHeroMaterialPurchasePopupSignal hideReleaseNewHeroMaterialPurchasePopupSignal {get;set;}

		public override void OnRegister () {
			onBuyReleaseNewHeroMaterialSuccessSignal.AddListener(view.OnBuySuccess);
			hideReleaseNewHeroMaterialPurchasePopupSignal.AddListener(view.Hide);
		}

		public override void OnRemove ()
		{
			onBuyReleaseNewHeroMaterialSuccessSignal.RemoveListener(view.OnBuySuccess);
			hideReleaseNewHeroMaterialPurchasePopupSignal.RemoveListener(view.Hide);
		}

		void OnDestroy(){
			OnRemove();
		}

	}
}
