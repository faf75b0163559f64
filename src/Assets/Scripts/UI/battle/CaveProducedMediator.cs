/*
 * Passes every mine-produced update signal to the view's UpdateData while the mediator is
 * registered, and stops the listener when it is removed or destroyed.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.signals;

namespace rot.main.view
{
	public class CaveProducedMediator : Mediator
	{
		
		[Inject] public MyMineProducedView view { get; set; }

		[Inject] public MineProducedUpdateSignal mineProducedUpdateSignal { get; set; }
		public override void OnRegister()
		{
			mineProducedUpdateSignal.AddListener(view.UpdateData);
		}

		public override void OnRemove()
		{
			mineProducedUpdateSignal.RemoveListener(view.UpdateData);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
