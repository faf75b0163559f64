/*
 * Checks whether a login has both a social and a guest account on the server. Execute runs the
 * social data check through a signal; its callback keeps the first result and connects a temporary
 * second ROTConnector to the same server. Once connected, guest data is read on that clone,
 * directly or after fetching a Yoyo guest token. The reply goes through the callback cached in
 * CacheServerRequestData to ValidateData, which shows a selection popup, logs in again, or offers
 * binding. The clone is disconnected and destroyed after the guest reply and on the connection and
 * token failure paths.
 */
using System;
using UnityEngine;
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using rot.net;
using rot.main.datamanager;

public class SendCheckUserDataCommand : Command
{

	/// <summary>
	/// The temporary connector created in Execute; it stays separate from the injected main
	/// connector and is owned and destroyed by this command.
	/// </summary>
	private ROTConnector clone;


	/// <summary>
	/// These stay null when their check returns an empty array, and ValidateData branches on which
	/// ones are null.
	/// </summary>
	PromptData socialData;
	PromptData guestData;

	[Inject]
	public CacheServerRequestData CacheServerRequestData { get; set; }

	[Inject]
	public ROTConnector connector { get; set; }

	[Inject]
	public WaitResponseManager WaitResponseManager {get; set; }

	[Inject]
	public OnReadSimplifiedUserDataOutgameSignal onReadSimplifiedUserDataOutgameSignal {get; set; }

	[Inject]
	public OnLoginErrorSignal onLoginErrorSignal {get; set; }

	public override void Execute()
	{
		// An empty handler is set so a login error arriving before a real callback is installed
		// calls a no-op.
		CacheServerRequestData.checkUserDataCallBack = delegate (PromptData[] back){
		};

		// connect to server to get data
		var cloneConnector = new GameObject ();
		clone = cloneConnector.AddComponent<ROTConnector>();
		// The handlers are attached here, before Connect is called in the social callback, so the
		// connection result cannot be missed.
		clone.OnConnectionEvent += RotConnectorOnOnConnectionEvent;
		clone.OnLoginErrorEvent += RotConnectorOnOnLoginErrorEvent;

		Action<PromptData[]> OnCheckSocialDataCallback = delegate(PromptData[] back) {
			// An empty result leaves socialData null, which ValidateData treats as having no
			// social account.
			if (back.Length > 0){
				back[0].source = UserDataSource.SocialNetwork.ToString();
				socialData = back[0];
			}
			// Opens a LOGIN wait that RotConnectorOnOnConnectionEvent closes with OnServerResponse
			// whether or not the connection succeeds.
			WaitResponseManager.OnSendRequest (WaitResponseManager.LOGIN);
			// Uses the main connector's server name and port, so the guest read goes over a
			// separate connection to the same server.
			clone.Connect(connector.serverName, connector.serverPort);
		};
		
		Service.Get<SignalManager>().sendCheckSocialDataSignal.Dispatch(OnCheckSocialDataCallback);
	}
	
	/// <summary>
	/// Turns a login error on the clone into prompt data. The message, stripped of its error-name
	/// prefix and quotes, is parsed as a JSON PromptData array and handed to whichever check
	/// callback is currently cached.
	/// </summary>
	void RotConnectorOnOnLoginErrorEvent (int errorCode, string errorMsg)
	{
		DLog.Log ("Error code: " + (ErrorCode)errorCode + "  " + errorMsg);
		string jsonString = processTextJson (((ErrorCode)errorCode).ToString(),errorMsg);
		PromptData[] promptDatas = LitJson2.JsonMapper.ToObject<PromptData[]>(jsonString);
		CacheServerRequestData.checkUserDataCallBack (promptDatas);
	}
	
	void RotConnectorOnOnConnectionEvent (bool success)
	{
		WaitResponseManager.OnServerResponse (WaitResponseManager.LOGIN);
		if (success)
		{
			SendCheckUserId();
		}
		else
		{
			OnConnectionError();
		}
	}

	/// <summary>
	/// Reads the guest account on the clone. The reply reaches the callback set here, which records
	/// guestData, runs ValidateData, then destroys the clone.
	/// </summary>
	void SendCheckUserId()
	{
		Action<PromptData[]> OnCheckUserCallback = delegate(PromptData[] back) {
			if (back.Length > 0){
				back[0].source = UserDataSource.Guest.ToString();
				guestData = back[0];
			}
			ValidateData();
			DestroyCLone();
		};
		// This replaces the social callback, so the clone's reply is handled as guest data.
		CacheServerRequestData.checkUserDataCallBack = OnCheckUserCallback;
		
		LoginDataManager ldm = Service.Get<LoginDataManager>();

		// With Yoyo login on, a Yoyo guest token is fetched first and the read goes through
		// ReadSocialUserDataOutGame with the Yoyo network; otherwise the plain guest read is used.
		if (Service.Get<ConfigManager>().GetGameInitConfig().isLoginWithYoyo)
		{
			Action<string> TokenCallBack = delegate(string s) {
				clone.ReadSocialUserDataOutGame(ldm.userName, ldm.password, SocialNetwork.Yoyo, s);
			};

			// On token failure only the clone is destroyed, and ValidateData never runs on this
			// path.
			Action errorCallBack = delegate() {
				DestroyCLone();
			};
			GetGuestYoYoToken(TokenCallBack, errorCallBack);
		}
		else
		{
			clone.ReadGuestUserDataOutGame(ldm.userName, ldm.password);
		}
		
	}

	/// <summary>
	/// Drops the clone and shows a cannot-connect popup whose reconnect button dispatches
	/// reLoginSignal.
	/// </summary>
	void OnConnectionError()
	{
		DestroyCLone();
		EventDelegate delegateRetryConnect = new EventDelegate(() => {
			Service.Get<SignalManager>().reLoginSignal.Dispatch();
		});

		Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.CANT_CONNECT_SERVER, LocalizationText.RE_CONNECT, delegateRetryConnect));
	}


	/// <summary>
	/// Example: param CODE with message CODE: '[{...}]' loses its prefix to give  '[{...}]', then
	/// the leading space and quotes are trimmed to leave [{...}].
	/// </summary>
	string processTextJson(string param, string errorMsg)
	{
		return errorMsg.Replace(param + ":", string.Empty).TrimStart(Convert.ToChar(" ")).TrimStart(Convert.ToChar("'")).TrimEnd(Convert.ToChar("'"));
	}

	/// <summary>
	/// Undoes the setup from Execute by disconnecting the clone and destroying its whole
	/// GameObject.
	/// </summary>
	void DestroyCLone()
	{
		clone.Disconect();
		UnityEngine.Object.Destroy(clone.gameObject);
	}

	/// <summary>
	/// Chooses the next login step. When both results are null, the guestData branch runs, because
	/// it is checked before socialData.
	/// </summary>
	void ValidateData()
	{
		LoginDataManager ldm = Service.Get<LoginDataManager>();

		DLog.Log ("Validate data before login: ");

		string socialStr = socialData == null ? "Social data null" : LitJson2.JsonMapper.ToJson(socialData);
		string guestStr = guestData == null ? "Game data null" : LitJson2.JsonMapper.ToJson(guestData);

		DLog.Log (socialStr);
		DLog.Log(guestStr);

		if (socialData != null && guestData != null){
			// The social entry is given the current access token before both entries go to the
			// selection popup.
			socialData.token = ldm.accessToken;
			PromptData[] promptDatas = new PromptData[]{socialData, guestData};
			Service.Get<SignalManager>().showUserDataSelectionPopupSignal.Dispatch(promptDatas);
		}
		else if (guestData == null){
		
			// With no guest account, the token saved before Yoyo login is restored and login
			// repeats with the login type chosen then.
			ldm.accessToken = ldm.accessTokenBeforeLoginYoYo;
			ldm.Login(ldm.LoginTypeSelectBeforeLoginYoyo, false);
		}
		else if (socialData == null){
			// With only social data missing, binding to the earlier login type is offered; on
			// success the saved user name is cleared, the login mode saved and login repeated.
			Action afbPopUpOk =	delegate() 
			{
				
				PlayerPrefsX.SetString(PlayerPrefsX.USER_NAME, string.Empty);
				PlayerPrefsX.SetString(PlayerPrefsX.LOGIN_MODE, ldm.LoginTypeSelectBeforeLoginYoyo.ToString());
				ldm.accessToken = ldm.accessTokenBeforeLoginYoYo;
				ldm.Login(ldm.LoginTypeSelectBeforeLoginYoyo, false);
			};
			
			// On bind failure the message is shown, and its OK button reopens the platform choice
			// popup.
			Action<string> bindFail = delegate(string s) {
				EventDelegate div = new EventDelegate(() => {Service.Get<SignalManager>().showChoosePlatformPopupSignal.Dispatch();});
				Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(s, LocalizationText.OK, div));
			};
			Service.Get<SignalManager>().bindGameAccountToSocialSignal.Dispatch(new BindGameAccountToSocialParameter(ldm.LoginTypeSelectBeforeLoginYoyo, false, afbPopUpOk, bindFail));
		}
	}

	/// <summary>
	/// Requests a Yoyo guest token for the saved user name. A Yoyo failure or an unparseable
	/// response calls errorCallBack and then shows the cannot-connect popup.
	/// </summary>
	void GetGuestYoYoToken(Action<string> TokenCallBack,Action errorCallBack)
	{
		LoginDataManager ldm = drataTo.Utils.Core.Service.Get<LoginDataManager>();
		
		string userName = ldm.userName;
		
		EventDelegate onCantConnect = new EventDelegate(() => { Service.Get<SignalManager>().showChoosePlatformPopupSignal.Dispatch(); });
		
		new YoyoLoginRequest().withUserName(userName)
			.withType(rot.main.login.LoginType.Guest)
				.withToken(string.Empty)
				.withSuccessCallback(delegate (string s) {
					
					Action failure = delegate() {
						
						errorCallBack.Invoke();
						Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.CANT_CONNECT_SERVER, LocalizationText.OK, onCantConnect));
					};
					MapYoYoToKen(s, TokenCallBack, failure);
				})
				.withFailureCallback(delegate (string s) {

					errorCallBack.Invoke();
					
					Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.CANT_CONNECT_SERVER, LocalizationText.OK, onCantConnect));
				}).act();
		
	}

	/// <summary>
	/// Reads data.token from the response, so {"data":{"token":"t"}} yields t; any parse or cast
	/// exception logs the raw text and calls error, and null callbacks are skipped.
	/// </summary>
	void MapYoYoToKen(string text, Action<string> success, Action error)
	{
		try {
			LitJson2.JsonData jd = LitJson2.JsonMapper.ToObject(text)["data"];
			string tokenResult = (string)jd["token"];
			
			if (success != null){				
				success(tokenResult);
			}
			
		}
		catch(Exception e){
			GameLog.Log("Unsuccessul login, Yoyo response: " + text);
			if (error != null){
				error();
			}
		}
	}
}
