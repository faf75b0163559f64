/*
 * Binds the preview's Hide to the hide signal and starts the preview hidden until a message shows
 * it. The listener is removed on removal or destroy.
 */
using rot.main.signals;
using rot.main.model;
using strange.extensions.mediation.impl;
using UnityEngine;

public class ChatPreviewMediator : Mediator
{
		[Inject] public ChatPreview view { get; set; }
		[Inject] public HideChatPreviewSignal hideChatPreviewSignal{get;set;}
	
		public override void OnRegister()
		{
				hideChatPreviewSignal.AddListener(view.Hide);
				NGUITools.SetActive(this.gameObject, false);
		}
	
		public override void OnRemove()
		{
				hideChatPreviewSignal.RemoveListener(view.Hide);
		}
	
	void OnDestroy () {
		OnRemove();
	}
	
}
