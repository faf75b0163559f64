using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.mediator
{
	// The crusade screen's buttons: reset (after a confirm), shop, rules and back; it refreshes with the map.
	public class CrusadeScreenMediator : Mediator
	{
		[Inject]
		public CrusadeScreenView view { get; set; }

		[Inject]
		public RefreshCrusadeMapSignal refreshCrusadeMapSignal { get; set; }

		public override void OnRegister()
		{
			UIEventListener.Get(view.btn_reset).onClick += AskReset;
			UIEventListener.Get(view.btn_shop).onClick += ShowShop;
			UIEventListener.Get(view.btn_rule).onClick += ShowRule;
			UIEventListener.Get(view.btn_back).onClick += Back;
			refreshCrusadeMapSignal.AddListener(OnRefresh);
			view.Refresh();
		}

		public override void OnRemove()
		{
			refreshCrusadeMapSignal.RemoveListener(OnRefresh);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		void OnRefresh(bool isReset)
		{
			view.Refresh();
		}

		void AskReset(GameObject o)
		{
			EventDelegate onYes = new EventDelegate(() => { Service.Get<SignalManager>().sendResetCrusadeSignal.Dispatch(); });
			Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(string.Empty, LocalizationText.CRUSADE_RESET_CONFIRM, null, onYes));
		}

		void ShowShop(GameObject o)
		{
			Service.Get<SignalManager>().showCrusadeShopPopupSignal.Dispatch();
		}

		void ShowRule(GameObject o)
		{
			Service.Get<SignalManager>().showCrusadeRulePopupSignal.Dispatch();
		}

		void Back(GameObject o)
		{
			Service.Get<SignalManager>().loadMainSceneSignal.Dispatch();
		}
	}
}
