/*
 * Represents the account binding row for one login type. UpdateData shows the button only when
 * that login mode is enabled, sets the label from the current user's login type, and then requests
 * the account's linked login types; the reply either keeps the sign-in prompt or marks the row
 * connected and hides it. Clicking the button dispatches a request to bind the game account to
 * that social login.
 */
using System;
using System.Collections.Generic;
using rot.datamodels;
using rot.main.datamanager;
using drataTo.Utils.Core;
using rot.main.login;
using rot.utils;
using strange.extensions.mediation.impl;
using UnityEngine;

public class AccountSettingBindingButton : View
{
	public LoginType type;
	public GameObject btn;
	public GameObject mask;
	public UILabel lb_text;

	void Awake ()
	{
		UIEventListener.Get(btn).onClick += Binding;
	}
	
	public void UpdateData ()
	{
		NGUITools.SetActiveSelf(btn, IsEnable());
		NGUITools.SetActiveSelf(mask, ActiveMask());
		lb_text.text = DefaultSetting();
		CheckData();
	}

	private bool IsEnable()
	{
		return Service.Get<LoginDataManager>().IsEnableLoginMode(type);
	}

	private bool ActiveMask ()
	{
		return false;
	}

	public void CheckData ()
	{
		Action<List<LoginType>> OnGetDataSucceeded = delegate(List<LoginType> list) 
		{
			string text = string.Empty;
			// Only a list of exactly one Default entry counts as unlinked; any other list, an
			// empty one included, hides the row and repositions the parent table.
			if (list.Count == 1 && list[0] == LoginType.Default)
			{
				text = TextWithoutConnected();
			}
			else
			{
				text = LocalizationText.CONNECTED;
				NGUITools.SetActiveSelf(gameObject, false);
				UITable parentTable = NGUITools.FindInParents<UITable>(gameObject);
				if (parentTable)
				{
					parentTable.Reposition();
				}
			}
			lb_text.text = text;
		};

		Action<string> OnRequestFailed = delegate(string s) 
		{
		};

		Service.Get<SignalManager>().sendCheckUserLoginTypeSignal.Dispatch(OnGetDataSucceeded, OnRequestFailed);
	}

	private string DefaultSetting ()
	{
		LoginType loginType = Service.Get<UserData>().GetLoginType();
		if (loginType == type)
		{
			return LocalizationText.CONNECTED;
		}
		else
		{
			return TextWithoutConnected();
		}
	}
	
	private string TextWithoutConnected ()
	{
		switch (type)
		{
			case LoginType.Facebook:
				return LocalizationText.LOGIN_WITH_FACEBOOK;
			case LoginType.Google:
				return LocalizationText.SIGN_IN_WITH_GOOGLE;
			default:
				// Types other than Facebook and Google get an empty label.
				return string.Empty;
		}
	}

	private bool HasContainType (List<LoginType> list, LoginType type)
	{
		for (int i = 0; i < list.Count; i++)
		{
			if (list[i] == type)
			{
				return true;
			}
		}
		return false;
	}

	private void Binding(GameObject o)
	{
		Action callBack = () =>
		{
			// On success the saved user name is cleared and the bound type is saved as the login
			// mode.
			PlayerPrefsX.SetString(PlayerPrefsX.USER_NAME, string.Empty);
			PlayerPrefsX.SetString(PlayerPrefsX.LOGIN_MODE, type.ToString());
			Service.Get<SignalManager>().showWarningPopupSignal.Dispatch(LocalizationText.BINDING_ACCOUNT_SUCCESS);
		};

		Action<string> cbFail = delegate(string s)
		{
			// Failures show the returned message in an error popup with an OK button.
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(s, LocalizationText.OK_UPCASE, null, ErrorPopupPriority.DEFAULT));
		};
		
		Service.Get<SignalManager>().bindGameAccountToSocialSignal.Dispatch(new BindGameAccountToSocialParameter(type, true, callBack, cbFail));
	}
}
