/*
 * Starts a login. It blocks input, marks config download, user data and localization as unfinished
 * in GameStaticData, and triggers loading of the assets version config. It then picks a connector
 * call by login type. Guest login uses GuestLogin with the name and password. Facebook, Google and
 * Yoyo use Login with the bundle version, the access token, the network name, the social-network
 * mode and the selected data source. Source, Select and CheckAndClearSaveUserName all depend on
 * whether LoginDataManager has a selectUserDataSource.
 */
using System;
using strange.extensions.command.impl;
using rot.net;
using rot.main.login;
using rot.main.datamanager;
using UnityEngine;
using Assets.Scripts.drataTo.Code.Utils.Extensions;
using drataTo.Core.Code.Log;
using drataTo.Utils.Core;



public class SendLoginCommand : Command
{

	[Inject]
	public ILoginParameter parameter { get; set; }

	[Inject]
	public ROTConnector connector { get; set;}

	[Inject]
	public WaitResponseManager waitResponseManager { get; set;}

	public override void Execute ()
	{
		Service.Get<SignalManager>().showBlockInputPopupSignal.Dispatch(new EventDelegate());
		// These three flags are cleared on every login attempt, before any loading is triggered.
		Service.Get<GameStaticData>().finishDownloadConfig = false;
		Service.Get<GameStaticData>().finishGetUserData = false;
		Service.Get<GameStaticData>().finishDownloadLocalization = false;
		Service.Get<SignalManager>().loadAssetsVersionConfigSignal.Dispatch();
		// A LoginType that matches no case sends no login request, even though the input block has
		// already been shown.
		switch (this.parameter.Type)
		{
		case LoginType.Guest:
			DLog.Log("Login Guest: userName: " + this.parameter.UserName);
			this.connector.GuestLogin(this.parameter.UserName, this.parameter.Password);
			break;
		case LoginType.Facebook:
			DLog.Log("Login facebook: userName: " + this.parameter.UserName);
			CheckAndClearSaveUserName();
			this.connector.Login(  this.parameter.UserName, 
			                     this.parameter.Password, 
			                     ScriptableObjectData.buildConfigTool.bundleVersion, 
			                     this.parameter.AccessToken,
			                     SocialNetwork.Facebook.ToString(), 
			                     LoginMode.SocialNetwork.ToString(),
			                     Source(),
			                     Select());
			break;
		case LoginType.Google:
			DLog.Log("Login google: userName: " + this.parameter.UserName);
			CheckAndClearSaveUserName();
			this.connector.Login( this.parameter.UserName, 
			                     this.parameter.Password, 
			                     ScriptableObjectData.buildConfigTool.bundleVersion,  
			                     this.parameter.AccessToken,
			                     SocialNetwork.Google.ToString(), 
			                     LoginMode.SocialNetwork.ToString(),
			                     Source(),
			                     Select());
			break;
		case LoginType.Yoyo:
			DLog.Log("Login Yoyo: user name: " + this.parameter.UserName);
			Service.Get<LoginDataManager>().yoyoToken = this.parameter.AccessToken;
			var saveData = Service.Get<LoginDataManager>().selectUserDataSource;
			// Yoyo clears the saved user name only when the selected source is SocialNetwork.
			// Facebook and Google clear it whenever any source is selected.
			if(saveData != null && (saveData.src == UserDataSource.SocialNetwork))
				CheckAndClearSaveUserName();
			this.connector.Login(this.parameter.UserName, 
			                     this.parameter.Password, 
			                     ScriptableObjectData.buildConfigTool.bundleVersion, 
			                     this.parameter.AccessToken,
			                     SocialNetwork.Yoyo.ToString(), 
			                     LoginMode.SocialNetwork.ToString(),
			                     Source(),
			                     Select());
			break;
		}
	}
	private string Source()
	{
		// Returns the text of UserDataSource.SocialNetwork when a data source is selected, and
		// null otherwise.
		return Service.Get<LoginDataManager>().selectUserDataSource != null?UserDataSource.SocialNetwork.ToString() : null;
	}
	private bool Select()
	{
		return Service.Get<LoginDataManager>().selectUserDataSource !=null ? true : false;
	}

	private void CheckAndClearSaveUserName()
    {
		// Clears the stored PlayerPrefsX user name and the manager's copy only when a source is
		// selected. Otherwise both are kept.
		if(Select())
		{
			PlayerPrefsX.SetString(PlayerPrefsX.USER_NAME, string.Empty);
			Service.Get<LoginDataManager>().userName = string.Empty;
		}
        
    }
}
