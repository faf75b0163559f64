using System;
using System.Collections;
using System.Collections.Generic;
using drataTo.Utils.Core;
using LitJson2;
using rot.main.datamanager;
using rot.main.login;
using rot.net;
using UnityEngine;

// Who the player logs in as and where: the login way (guest or a social network), the credentials, the
// server list and the selected server. Login connects to the selected server; OnConnectionCommand then sends
// GetLoginParameter() (or first checks the user data). The way and user name are kept (SaveLoginDataCmd)
// for the next start's automatic login.
public class LoginDataManager : SocialToken, SendConnection
{
	public const string DEFAULT_SERVER_IP = "127.0.0.1";
	public const int DEFAULT_SERVER_PORT = 9933;

	public string userName;
	public string password = string.Empty;
	public string accessToken = string.Empty;
	public string accessTokenBeforeLoginYoYo = string.Empty;
	public string yoyoToken = string.Empty;
	public SaveSelectUserDataSource selectUserDataSource;

	public LoginType LoginType { get; private set; }
	// the way chosen on the sign-in screen, before a YoYo token may stand in for it
	public LoginType LoginTypeSelectBeforeLoginYoyo { get; private set; }

	private SocketData currentSelectServer;
	private List<SocketData> defaultServers;

	public LoginDataManager()
	{
		userName = PlayerPrefsX.GetString(PlayerPrefsX.USER_NAME, string.Empty);
		LoginType savedType;
		if (TryGetSavedLoginType(out savedType))
		{
			LoginType = savedType;
			LoginTypeSelectBeforeLoginYoyo = savedType;
		}
		Service.Set(this);
	}

	public List<SocketData> GetServerList()
	{
		if (Service.IsSet<FetchServerResponse>())
		{
			FetchServerResponse response = Service.Get<FetchServerResponse>();
			if (response != null && response.data != null && response.data.servers != null && response.data.servers.Length > 0)
			{
				return new List<SocketData>(response.data.servers);
			}
		}
		if (defaultServers == null)
		{
			SocketData local = new SocketData();
			local.id = "1";
			local.name = "SERVER_1";
			local.ip = DEFAULT_SERVER_IP;
			local.port = DEFAULT_SERVER_PORT;
			defaultServers = new List<SocketData> { local };
		}
		return defaultServers;
	}

	// The sign-in screen's server list from the bootstrap address, kept for GetServerList. A client version the
	// bootstrap no longer supports goes to the store (OpenUrlDownloadAppCmd); another error goes to onError.
	public void FetchServerList(Action onSuccess, Action<string> onError)
	{
		RotCoroutiner.StartCoroutine(LoadServerList(onSuccess, onError));
	}

	private IEnumerator LoadServerList(Action onSuccess, Action<string> onError)
	{
		WWW www = new WWW(GameServerManager.FetchServerListUrl());
		while (!www.isDone)
		{
			yield return null;
		}
		if (!string.IsNullOrEmpty(www.error))
		{
			onError(LocalizationText.CANT_CONNECT_SERVER);
			yield break;
		}
		string error;
		try
		{
			FetchServerResponse response = JsonMapper.ToObject<FetchServerResponse>(www.text);
			Service.Set(response);
			error = response.GetError();
		}
		catch (Exception e)
		{
			error = e.Message;
		}
		if (string.IsNullOrEmpty(error))
		{
			onSuccess();
		}
		else if (error == FetchServerResponse.VERSION_NOT_FOUND)
		{
			Service.Get<SignalManager>().openUrlDownloadAppSignal.Dispatch();
		}
		else
		{
			onError(Localization.Get(error));
		}
	}

	// the server the bootstrap names, else the first of the list
	public SocketData GetLastSelectedServer()
	{
		List<SocketData> list = GetServerList();
		if (Service.IsSet<FetchServerResponse>())
		{
			FetchServerResponse response = Service.Get<FetchServerResponse>();
			if (response != null && response.data != null && response.data.bootstrap != null)
			{
				SocketData bootstrapServer = response.data.FindServerById(list.ToArray(), response.data.bootstrap.serverSelectId);
				if (bootstrapServer != null)
				{
					return bootstrapServer;
				}
			}
		}
		return list.Count > 0 ? list[0] : null;
	}

	public SocketData GetCurrentSelectServer()
	{
		if (currentSelectServer == null)
		{
			currentSelectServer = GetLastSelectedServer();
		}
		return currentSelectServer;
	}

	public void SetCurrentSelectServer(SocketData server)
	{
		currentSelectServer = server;
	}

	public bool IsEnableLoginMode(LoginType type)
	{
		// social sign-in has no provider here; the game's own guest accounts always work
		return type == LoginType.Guest;
	}

	public void Login(LoginType type)
	{
		Login(type, true);
	}

	// checkUserData: first compare the guest and social user data (SendCheckUserData) before logging in
	public void Login(LoginType type, bool checkUserData)
	{
		LoginType = type;
		LoginTypeSelectBeforeLoginYoyo = type;
		Service.Get<GameStaticData>().isCheckPrepareDataLogin = checkUserData;
		((SendConnection)this).sendConnection();
	}

	public ILoginParameter GetLoginParameter()
	{
		return new LoginParameter(LoginType, userName ?? string.Empty, password ?? string.Empty, accessToken ?? string.Empty);
	}

	public bool HasAutoLoginData()
	{
		LoginType savedType;
		return TryGetSavedLoginType(out savedType) && (savedType != LoginType.Guest || !string.IsNullOrEmpty(userName));
	}

	public void SendAutoConnection()
	{
		LoginType savedType;
		if (!TryGetSavedLoginType(out savedType))
		{
			savedType = LoginType.Guest;
		}
		userName = PlayerPrefsX.GetString(PlayerPrefsX.USER_NAME, userName ?? string.Empty);
		Login(savedType);
	}

	// social sign-in is a plain stand-in: no provider answers, so the action waiting on it never runs
	public void SendAuthenticate(LoginType type, EventDelegate onAuthenticated)
	{
		DLog.Log("LoginDataManager: no sign-in provider for " + type);
	}

	public void Logout()
	{
		userName = string.Empty;
		password = string.Empty;
		accessToken = string.Empty;
		accessTokenBeforeLoginYoYo = string.Empty;
		yoyoToken = string.Empty;
		selectUserDataSource = null;
		LoginType = LoginType.Guest;
		LoginTypeSelectBeforeLoginYoyo = LoginType.Guest;
		PlayerPrefsX.SetString(PlayerPrefsX.USER_NAME, string.Empty);
		PlayerPrefsX.SetString(PlayerPrefsX.LOGIN_MODE, string.Empty);
	}

	public SocialToken socialToken()
	{
		return this;
	}

	public SendConnection sendConnection()
	{
		return this;
	}

	void SocialToken.setAccessToken(string token)
	{
		accessToken = token ?? string.Empty;
	}

	void SendConnection.sendConnection()
	{
		SocketData server = GetCurrentSelectServer();
		Service.Get<SignalManager>().initNetworkConnectionSignal.Dispatch(server.ip, server.port);
	}

	private static bool TryGetSavedLoginType(out LoginType type)
	{
		string saved = PlayerPrefsX.GetString(PlayerPrefsX.LOGIN_MODE, string.Empty);
		type = LoginType.Guest;
		if (string.IsNullOrEmpty(saved))
		{
			return false;
		}
		try
		{
			type = (LoginType)Enum.Parse(typeof(LoginType), saved, true);
			return true;
		}
		catch (ArgumentException)
		{
			return false;
		}
	}

	private class LoginParameter : ILoginParameter
	{
		public LoginParameter(LoginType type, string userName, string password, string accessToken)
		{
			Type = type;
			UserName = userName;
			Password = password;
			AccessToken = accessToken;
		}

		public LoginType Type { get; private set; }
		public string UserName { get; private set; }
		public string Password { get; private set; }
		public string AccessToken { get; private set; }
	}
}
