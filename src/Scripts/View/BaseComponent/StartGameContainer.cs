/*
 * Start-game panel. Show toggles the server widget and picks between two start buttons by
 * enableChooseServer, then displays the current selected server. Starting hides the panel, then
 * either shows an error for a full server, opens the platform chooser when there is no auto-login
 * data, or sends the auto connection. Change hides the panel and opens server selection.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.login;

public class StartGameContainer : BasePopup
{
	public GameObject btn_start;
	public GameObject btn_start2;
	public GameObject wg_server;
	public GameObject btn_change;
	public ServerView currentSelectedServer;

	#region Mono
	protected override void Awake ()
	{	
		base.Awake ();
		UIEventListener.Get (btn_change).onClick += ChangeServer;
		UIEventListener.Get (btn_start).onClick += StartGame;
		UIEventListener.Get (btn_start2).onClick += StartGame;
	}
	#endregion

	#region Instance Methods
	public void Show () {
		NGUITools.SetActiveSelf (gameObject, true);

		bool isEnableLoginMode = Service.Get<ConfigManager> ().GetGameInitConfig ().enableChooseServer;
		// With server choice enabled, the server widget and btn_start show; otherwise only
		// btn_start2 shows. Both buttons call StartGame.
		NGUITools.SetActiveSelf (wg_server, isEnableLoginMode);
		NGUITools.SetActiveSelf (btn_start, isEnableLoginMode);
		NGUITools.SetActiveSelf (btn_start2, !isEnableLoginMode);
		var server = Service.Get<LoginDataManager> ().GetCurrentSelectServer ();
		currentSelectedServer.Show (server);
	}
	#endregion

	void StartGame (GameObject o){
		// The panel is hidden first, so it stays closed even when the full-server error or the
		// platform chooser follows.
		Hide ();
		var server = Service.Get<LoginDataManager> ().GetCurrentSelectServer ();
		if (server.GetStatus() == rot.net.Status.Full){
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.SERVER_FULL_WARNING, LocalizationText.OK));
			return;
		}
		if (!HasAutoLoginData()) {
			Service.Get<SignalManager>().showChoosePlatformPopupSignal.Dispatch();
			return;	
		}
		Service.Get<LoginDataManager>().SendAutoConnection();

	}

	/// <summary>
	/// if client has auto login data
	/// </summary>
	bool HasAutoLoginData ()
	{
		return Service.Get<LoginDataManager> ().HasAutoLoginData();
	}

	void ChangeServer (GameObject o) {
		Hide ();
		Service.Get<SignalManager> ().showSelectServerPopupSignal.Dispatch ();
	}
}
