/*
 * Connects the injected chat popup view to two signals. Preview messages go to its UpdateMessage
 * and room changes go to UpdateCurrentRoom, and both listeners are removed again on removal.
 */
using rot.main.signals;
using rot.main.model;
using strange.extensions.mediation.impl;
using UnityEngine;

public class ChatPopupMediator : Mediator
{
		[Inject] public ChatPopup view { get; set; }
		[Inject] public ShowChatPreviewSignal showChatPreviewSignal{get;set;}
		[Inject] public UpdateChatRoomSignal updateChatRoomSignal{get;set;}
	
		public override void OnRegister()
		{
				showChatPreviewSignal.AddListener(view.UpdateMessage);
				updateChatRoomSignal.AddListener(view.UpdateCurrentRoom);
		}
	
		public override void OnRemove()
		{
				showChatPreviewSignal.RemoveListener(view.UpdateMessage);
				updateChatRoomSignal.RemoveListener(view.UpdateCurrentRoom);
		}
	
	/// <summary>
	/// A Unity destroy also detaches the listeners, so the signals keep no handlers on a destroyed
	/// view.
	/// </summary>
	void OnDestroy () {
		OnRemove();
	}
}
