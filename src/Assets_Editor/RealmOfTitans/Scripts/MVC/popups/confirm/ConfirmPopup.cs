/*
 * Generic two-button confirmation dialog. Show fills the text, upper-cases the button labels,
 * stores both callbacks and lays out the optional title. Either button runs its callback first and
 * then hides the popup. Subclasses can add behaviour through OnShow and turn off automatic atlas
 * setup.
 */
using UnityEngine;
using drataTo.Utils.Core;

public class ConfirmPopup : BasePopup
{
	public UILabel content;
	public UILabel tittle;
	public UIWidget widget;
	public GameObject btn_accept;
	public GameObject btn_cancel;
	private UILabel acceptBtnLabel;
	private UILabel cancelBtnLabel;
	private EventDelegate cancelCallBack;
	private EventDelegate acceptCallBack;

	protected override void Awake ()
	{
		base.Awake ();
		acceptBtnLabel = btn_accept.GetComponentInChildren<UILabel> ();
		cancelBtnLabel = btn_cancel.GetComponentInChildren<UILabel> ();
		UIEventListener.Get (btn_accept).onClick += ClickOk;
		UIEventListener.Get (btn_cancel).onClick += ClickCancel;
	}

	protected override void onEnable ()
	{
		base.onEnable ();
		Service.Get<TutorialManager>().Dispatch(TutorialKey.CONFIRM_POPUP);
	}

	public void Show (ConfirmPopupParameter parameter)
	{

		NGUITools.SetActive (gameObject, true);
		content.text = parameter.content;
		// Button texts are converted to all upper case before display.
		acceptBtnLabel.text = Utils.ShowText (LabelType.ALL_UPPER, parameter.acceptBtnText);
		cancelBtnLabel.text = Utils.ShowText (LabelType.ALL_UPPER, parameter.cancelBtnText);
		cancelCallBack = parameter.cancelCallBack;
		acceptCallBack = parameter.acceptCallBack;
		// Passing true selects the "btn_bg" sprite and false selects "btn_bg_active" for the
		// cancel (left) and accept (right) buttons.
		HighLightLeftButton (parameter.highLightLeftButton);
		HighLightRightButton (parameter.highLightRightButton);
		// With a title, the widget's top anchor moves to -60 to make room for it. Without one, the
		// title is hidden and the anchor sits at -2.
		if (!string.IsNullOrEmpty (parameter.tittle) && tittle != null) {
			NGUITools.SetActive (tittle.gameObject, true);
			if (widget) {
				widget.topAnchor.absolute = -60;
			}
			tittle.text = parameter.tittle;
		} else {
			if (tittle != null) {
				NGUITools.SetActive (tittle.gameObject, false);
			}
			if (widget) {
				widget.topAnchor.absolute = -2;
			}
		}
		// Runs last, after the base layout, so an override can change anything Show has just set.
		OnShow (parameter);
	}

	public void HighLightLeftButton (bool isHighLight)
	{
		btn_cancel.GetComponent<UISprite> ().spriteName = (isHighLight) ? "btn_bg" : "btn_bg_active";
	}

	public void HighLightRightButton (bool isHighLight)
	{
		btn_accept.GetComponent<UISprite> ().spriteName = (isHighLight) ? "btn_bg" : "btn_bg_active";
	}

	protected virtual void OnShow (ConfirmPopupParameter parameter)
	{
	}

	private void ClickOk (GameObject o)
	{
		// A null callback is skipped, and the popup still hides.
		if (acceptCallBack != null) {
			acceptCallBack.Execute ();
		}
		Hide ();
	}

	private void ClickCancel (GameObject o)
	{
		if (cancelCallBack != null) {
			cancelCallBack.Execute ();
		}
		Hide ();
	}
	
	protected override bool AutoInitAtlas ()
	{
		return false;
	}
}
