/*
 * Connects the main release popup view to two signals. The exchange-success signal is forwarded to
 * the view's OnExchangeSuccess, and the hide signal deactivates this mediator's own game object.
 * OnRegister attaches the listeners and OnRemove detaches them; OnDestroy calls OnRemove.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace rot.main.releaseNewHero {
	public class ReleaseNewHeroPopupMediator : Mediator {
		
		[Inject]
		public OnExchangeMaterialSuccessSignal onExchangeMaterialSuccessSignal {get;set;}
		
		[Inject]
		public ReleaseNewHeroPopup view {get;set;}

		[Inject]
		public HideReleaseNewHeroPopupSignal hideReleaseNewHeroPopupSignal {get;set;}
		
		public override void OnRegister () {
			onExchangeMaterialSuccessSignal.AddListener(view.OnExchangeSuccess);
			hideReleaseNewHeroPopupSignal.AddListener(Hide);
		}
		
		public override void OnRemove ()
		{
			onExchangeMaterialSuccessSignal.RemoveListener(view.OnExchangeSuccess);
			hideReleaseNewHeroPopupSignal.RemoveListener(Hide);
		}
		
		void OnDestroy(){
			OnRemove();
		}

		void Hide(){
			NGUITools.SetActiveSelf(gameObject, false);
		}
		
	}
}
