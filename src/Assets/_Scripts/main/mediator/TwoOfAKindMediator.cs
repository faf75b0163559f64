/*
 * Makes each RefreshTOAKSignal dispatch call TwoOfAKindPopup.Refresh while registered, dropping
 * the subscription on removal or when the GameObject is destroyed.
 */
using rot.main.signals;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.mediator
{
	public class TwoOfAKindMediator : Mediator
	{
		[Inject]
		public TwoOfAKindPopup view { get; set; }

		[Inject]
		public RefreshTOAKSignal refreshTOAKSignal { get; set; }

		public override void OnRegister()
		{
			refreshTOAKSignal.AddListener(view.Refresh);
		}

		public override void OnRemove()
		{
			refreshTOAKSignal.RemoveListener(view.Refresh);
		}

		private void OnDestroy()
		{
			OnRemove();
		}
	}
}
