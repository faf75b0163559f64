/*
 * Shows a short chat preview bubble. UpdateMessage fills the label from a message object and fits
 * the background to the label or the close button, and clicking the label or the close button
 * hides the bubble.
 */
using UnityEngine;
using rot.main.model;

public class ChatPreview : BasePopup
{
		public UIWidget widget;
		public UILabel lb_text;
		public UIWidget bg;
		public TweenAlpha tweenAlpha;
		public GameObject btn_close;
		public UITable table;
		
		private PublicMessageObject obj;
		
		/// <summary>
		/// Moves the preview widget onto the anchor's position as seen through its camera.
		/// </summary>
		public void Anchor(GameObject anchor){
				Utils.ConvertPositionCamera(widget.transform,anchor.transform);
		}
		
		protected override void Start()
		{
				base.Start();
				UIEventListener.Get(lb_text.gameObject).onClick += Close;
				UIEventListener.Get(btn_close).onClick += Close;
		}
	
		public void UpdateMessage(PublicMessageObject obj){
				this.obj = obj;
				
				// A DISABLE message leaves the preview as it was, neither shown nor hidden.
				if(obj.publicMessagePreviewType != PublicMessagePreviewType.DISABLE){
						NGUITools.SetActive(this.gameObject, true);
						lb_text.text = ChatUtils.PublicMessageToText(obj);
						bg.rightAnchor.target = lb_text.transform;
						bg.rightAnchor.absolute = 6;
						
						if(obj.publicMessagePreviewType == PublicMessagePreviewType.ENABLE_CAN_CLOSE){
								NGUITools.SetActive(btn_close,true);
								// With a close button, the background's right edge follows the
								// button instead of the label, so the bubble covers both.
								bg.rightAnchor.target = btn_close.transform;
								bg.rightAnchor.absolute = 6;
						}else{
								NGUITools.SetActive(btn_close,false);
						}
						
						// Lays the table out again after the close button is shown or hidden.
						table.Reposition();
				}
		}
	
		public void Hide(){
				NGUITools.SetActive(this.gameObject, false);
		}
	
		void ClickLabel(GameObject o){
				ChatGroupType targetGroupType = ChatUtils.GetType(obj.roomName);
				drataTo.Utils.Core.Service.Get<rot.main.datamanager.SignalManager>().showChatPopupSignal.Dispatch(targetGroupType);
		}
		
		void Close(GameObject o){
				NGUITools.SetActive(this.gameObject, false);
		}
}
