/*
 * Starts EnhanceProgressBarView's success or failure animation when the progress-activated signal
 * fires, and unsubscribes on removal or destroy.
 */
using UnityEngine;
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class EnhanceProgressBarMediator : Mediator
	{
		[Inject]
		public EnhanceProgressBarView view { get; set; }
		
		[Inject] 
		public OnEnhanceProgressActivatedSignal onEnhanceProgressActivatedSignal { get; set; }
		
		public override void OnRegister()
		{
			onEnhanceProgressActivatedSignal.AddListener(view.Play);
		}
		
		public override void OnRemove()
		{
			onEnhanceProgressActivatedSignal.RemoveListener(view.Play);
		}

		private void OnDestroy()
		{
			OnRemove();
		}
	}
}
