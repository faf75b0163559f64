using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.mediator
{
	// Fills the arena result with the PVP_END answer and shows it when the battle's result pops up; continue goes
	// back to the arena.
	public class PvpResultMediator : Mediator
	{
		[Inject]
		public PvpResultView view { get; set; }

		[Inject]
		public SetupPvPResultSignal setupPvPResultSignal { get; set; }

		[Inject]
		public PopupResultSignal popupResultSignal { get; set; }

		public override void OnRegister()
		{
			setupPvPResultSignal.AddListener(view.SetResult);
			popupResultSignal.AddListener(view.Show);
			UIEventListener.Get(view.btn_continue).onClick += Continue;
			view.Hide();
		}

		public override void OnRemove()
		{
			setupPvPResultSignal.RemoveListener(view.SetResult);
			popupResultSignal.RemoveListener(view.Show);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		void Continue(GameObject o)
		{
			view.Hide();
			Service.Get<SignalManager>().loadMainSceneSignal.Dispatch();
		}
	}
}
