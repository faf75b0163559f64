/*
 * Warning popup showing a guest account's progress: the level computed from the guest's exp, and
 * the display name, formatted into CURRENT_PROGRESS. Cancel and Confirm run the parameter's
 * onCancel or onConfirm delegate and then hide the popup. Show must run before any click, because
 * it stores the parameter.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.net;

public class SelectSocialDataWarningPopup : BasePopup
{
	public UILabel lb_text;
	public GameObject btn_cancel;
	public GameObject btn_confirm;

	ShowSelectSocialDataWarningPopupParameter parameter;
	protected override void Awake ()
	{	
		base.Awake ();
		UIEventListener.Get (btn_cancel).onClick += Cancel;
		UIEventListener.Get (btn_confirm).onClick += Confirm;
	}

	public void Show(ShowSelectSocialDataWarningPopupParameter parameter) {
		NGUITools.SetActiveSelf (gameObject, true);
		this.parameter = parameter;
		int level = UserTools.GetLevel (parameter.guestData.exp);

		lb_text.text = string.Format (LocalizationText.CURRENT_PROGRESS,
		                              LocalizationText.LV + " " + level,
		                              parameter.guestData.displayName);
	}

	void Cancel (GameObject o) {
		parameter.onCancel.Execute ();
		Hide ();
	}

	void Confirm (GameObject o) {
		parameter.onConfirm.Execute ();
		Hide ();
	}

}
