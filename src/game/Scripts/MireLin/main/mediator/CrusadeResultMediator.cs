using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.mediator
{
	// Fills the crusade result with the END_CRUSADE answer and shows it when the battle's result pops up; continue
	// goes back to the crusade map.
	public class CrusadeResultMediator : Mediator
	{
		[Inject]
		public CrusadeResultView view { get; set; }

		[Inject]
		public DisplayResultDataByNodeIdSignal displayResultSignal { get; set; }

		[Inject]
		public PopupResultSignal popupResultSignal { get; set; }

		public override void OnRegister()
		{
			displayResultSignal.AddListener(view.SetResult);
			popupResultSignal.AddListener(view.Show);
			UIEventListener.Get(view.btn_continue).onClick += Continue;
			view.Hide();
		}

		public override void OnRemove()
		{
			displayResultSignal.RemoveListener(view.SetResult);
			popupResultSignal.RemoveListener(view.Show);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		void Continue(GameObject o)
		{
			view.Hide();
			Service.Get<SignalManager>().loadSceneCrusadeMapSignal.Dispatch();
		}
	}
}
