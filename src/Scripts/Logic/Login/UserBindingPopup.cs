/*
 * A popup that asks the player to confirm binding the current game account to the social login
 * type passed to Show. Show stores that type and fills in the avatar and the level-and-name label.
 * Confirm hides the popup and dispatches the bind signal with success and failure callbacks.
 */
using UnityEngine;
using System;
using rot.config;
using rot.net;
using rot.utils;
using drataTo.Utils.Core;

public class UserBindingPopup : BasePopup
{
	public UITexture avatar;
	public UILabel lb_lv_username;
	public GameObject btn_cancel;
	public GameObject btn_confirm;
	
	/// <summary>
	/// Set by Show and read later by Confirm, including inside the success callback.
	/// </summary>
	private rot.main.login.LoginType type;
	
	protected override void Awake ()
	{
		base.Awake();
		
		UIEventListener.Get(btn_cancel).onClick += Hide;
		UIEventListener.Get(btn_confirm).onClick += Confirm;
	}
	
	public void Show(rot.main.login.LoginType type)
	{
		NGUITools.SetActiveSelf(this.gameObject, true);
		this.type = type;
		Utils.GetAvatar(Service.Get<UserData>().avatar, avatar);
		
		lb_lv_username.text = LocalizationText.LV + "." + Service.Get<UserData>().GetLevel() + " " + Service.Get<UserData>().name;		
	}
	
	private void Confirm(GameObject o)
	{
		Hide();
		
		// On success, the saved user name is cleared and the login mode is saved as the bound
		// type's name before the success message is shown.
		Action onSuccess = (() => {
			PlayerPrefsX.SetString(PlayerPrefsX.USER_NAME, string.Empty);
			PlayerPrefsX.SetString(PlayerPrefsX.LOGIN_MODE, type.ToString());
			Service.Get<rot.main.datamanager.SignalManager>().showWarningPopupSignal.Dispatch(LocalizationText.BINDING_ACCOUNT_SUCCESS);
		});
		
		// The failure message from the bind request is shown as-is with a single OK button.
		Action<string> onFailure = ((s) => {
			Service.Get<rot.main.datamanager.SignalManager>().showErrorPopupSignal
				.Dispatch(new ErrorPopupParameter(s, LocalizationText.OK_UPCASE, null, ErrorPopupPriority.DEFAULT));
		});
		
		Service.Get<rot.main.datamanager.SignalManager>().bindGameAccountToSocialSignal.Dispatch(new BindGameAccountToSocialParameter(type, true, onSuccess, onFailure));
	}
}
