/*
 * Lets the player choose between a guest save and a social save, shown side by side. Show sorts
 * the prompt entries by Source into the two panels and caches the array so the social warning's
 * back action can reopen this popup. Picking guest logs in as guest at once. Picking social first
 * shows a warning, and only its confirm action records the choice and sends the connection. Both
 * paths copy the chosen entry's token into the login manager's social token when isLoginWithYoyo
 * is set, and store a SaveSelectUserDataSource in selectUserDataSource.
 */
using rot.net;
using rot.utils;
using rot.config;
using UnityEngine;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;
using SmartFoxExtension;
using drataTo.Utils.Core;

public class UserDataSelectionPopup : BasePopup 
{	
	public UILabel social_lv_name;
	public UILabel guest_lv_name;

	public UITexture social_avatar;
	public UITexture guest_avatar;

	public GameObject btn_loadSocial;
	public GameObject btn_loadguest;

	/// <summary>
	/// Each field holds the last entry of its kind seen in Show; if a kind is absent, the field
	/// keeps whatever an earlier Show left in it.
	/// </summary>
	private PromptData guestData;
	private PromptData socialData;
	/// <summary>
	/// The exact array given to Show, re-dispatched by the social warning's back action.
	/// </summary>
	private PromptData[] cache;

	protected override void Awake ()
	{
		base.Awake();

		UIEventListener.Get(btn_loadSocial).onClick += LoadSocial;
		UIEventListener.Get(btn_loadguest).onClick += LoadGuest;
	}
	
	public void Show(PromptData[] promptDatas)
	{
		NGUITools.SetActiveSelf(this.gameObject, true);

		cache = promptDatas;

		for (int i = 0; i < promptDatas.Length; i++)
		{
			// A Source value of 0 fills the guest panel, and any other value fills the social
			// panel.
			if((int)promptDatas[i].Source == 0)
			{
				guestData = promptDatas[i];
				ShowGuest(promptDatas[i]);
			}else{
				socialData = promptDatas[i];
				ShowSocial(promptDatas[i]);
			}
		}
	}
	
	private void ShowGuest(PromptData promptData)
	{
		Utils.GetAvatar(promptData.avatar, guest_avatar);
		string debugText = Utils.IsDebugBuild() ? "  GUEST" : string.Empty;
		guest_lv_name.text = LocalizationText.LV + "." + GetLevel(promptData.exp) + " " + promptData.displayName + debugText;
	}
	
	private void ShowSocial(PromptData promptData)
	{
		Utils.GetAvatar(promptData.avatar, social_avatar);
		string debugText = Utils.IsDebugBuild() ? "  SOCIAL" : string.Empty;
		social_lv_name.text = LocalizationText.LV + "." + GetLevel(promptData.exp) + " " + promptData.displayName + debugText;
	}
	
	/// <summary>
	/// UserTools.GetLevel also reports the progress toward the next level through its ref argument,
	/// which is discarded here.
	/// </summary>
	private int GetLevel(int exp)
	{
		float currentPercent = 0.0f;
		return UserTools.GetLevel(exp, ref currentPercent);
	}

	private void LoadSocial(GameObject o)
	{
		Hide();

		if(Service.Get<ConfigManager>().GetGameInitConfig().isLoginWithYoyo)
		{
			setAccessToken(socialData);
		}

		EventDelegate back = new EventDelegate(()=>{
			Service.Get<rot.main.datamanager.SignalManager>().showUserDataSelectionPopupSignal.Dispatch(cache);
		});
		
		// This runs only when the player accepts the warning; the social entry's Source is
		// recorded before the connection is sent.
		EventDelegate confirm = new EventDelegate(()=>{
			SaveSelectUserDataSource source = new SaveSelectUserDataSource(Social(), LoginMode.SocialNetwork, true, socialData.Source);
			Service.Get<LoginDataManager>().selectUserDataSource = source;
			Service.Get<LoginDataManager>().sendConnection().sendConnection();
		});

		// The warning is given the guest entry together with the two actions.
		ShowSelectSocialDataWarningPopupParameter parameter = new ShowSelectSocialDataWarningPopupParameter(guestData, back, confirm);

		Service.Get<rot.main.datamanager.SignalManager>().showSelectSocialWarningPopupSignal.Dispatch(parameter);
	}

	private void LoadGuest(GameObject o)
	{
		Hide();

		if(Service.Get<ConfigManager>().GetGameInitConfig().isLoginWithYoyo)
		{
			setAccessToken(guestData);
		}

		// The guest path records the same social network and SocialNetwork mode as the social path
		// and differs only in the Source, then logs in as Guest.
		SaveSelectUserDataSource source = new SaveSelectUserDataSource(Social(), LoginMode.SocialNetwork, true, guestData.Source);
		Service.Get<LoginDataManager>().selectUserDataSource = source;
		Service.Get<LoginDataManager>().Login(rot.main.login.LoginType.Guest, false);
	}

	private void setAccessToken(PromptData pd)
	{
		LoginDataManager dm = Service.Get<LoginDataManager>();
		SocialToken st = dm.socialToken();
		st.setAccessToken(pd.token);
	}

	private string UserName()
	{
		return Service.Get<LoginDataManager>().userName;
	}
	
	private string Password()
	{
		return Service.Get<LoginDataManager>().password;
	}
	
	private string BundleVersion()
	{
		return ScriptableObjectData.buildConfigTool.bundleVersion;
	}
	
	private string AccessToken()
	{
		return Service.Get<LoginDataManager>().accessToken;
	}
	
	/// <summary>
	/// Facebook maps to FACEBOOK and Google to GOOGLE; every other login type, Guest included,
	/// falls through to TWITTER.
	/// </summary>
	private SocialNetwork Social()
	{
		return Service.Get<LoginDataManager>().LoginType == rot.main.login.LoginType.Facebook ? 
			SocialNetwork.FACEBOOK : Service.Get<LoginDataManager>().LoginType == rot.main.login.LoginType.Google ? 
				SocialNetwork.GOOGLE : SocialNetwork.TWITTER;
	}
}

/// <summary>
/// Records which save the player picked, stored on LoginDataManager before connecting or logging
/// in.
/// </summary>
public class SaveSelectUserDataSource
{
	public SocialNetwork social;
	public LoginMode mode;
	public bool select;
	public UserDataSource src;
	
	public SaveSelectUserDataSource(SocialNetwork social, LoginMode loginMode, bool select, UserDataSource source)
	{
		this.social = social;
		this.mode = loginMode;
		this.select = select;
		this.src = source;
	}
}
