/*
 * Displays one server entry. Show stores the SocketData and sets the localized name, the status
 * text and sprite, and the "new" badge. Clicking a full server shows an error popup. Any other
 * server closes the select popup, becomes the current selection and opens the start-game
 * container. UpdateStatus re-reads the server list and re-shows the entry whose ip matches.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net;
using System;
using strange.extensions.internalSignal.api;

/// <summary>
/// Server view.
/// </summary>
public class ServerView : View
{
	#region Inspector
	public UISprite sp_status;
	public UILabel lb_name;
	public UILabel lb_status;
	public UIWidget wg_new;
	/// <summary>
	/// Set by Show; SetStatus, UpdateStatus and SelectServer all read this field.
	/// </summary>
	SocketData data;
	#endregion
	
	#region Mono
	protected override void Awake ()
	{
		base.Awake ();

		UIEventListener.Get (gameObject).onClick += SelectServer;
	}
	#endregion
	
	#region Instance Methods
	public void Show(SocketData data)
	{
		NGUITools.SetActive (gameObject, true);

		this.data = data;

		lb_name.text = Localization.Get (data.name);

		SetStatus ();
	}

	public void Hide() {
		NGUITools.SetActive (gameObject, false);
	}
	
	public void UpdateStatus() {
		if (NGUITools.GetActive (gameObject) && data != null) {
			List<SocketData> list = Service.Get<LoginDataManager> ().GetServerList ();
			for (int i = 0; i < list.Count; i++) {
				// Entries are matched by ip; if several share an ip, each is shown in turn and the
				// last one wins.
				if (list [i].ip == data.ip) {
					Show (list [i]);
				}
			}
		}
	}

	void SetStatus() {
		DateTime date = new DateTime(1970,1,1, 0, 0, 0, DateTimeKind.Utc);

		// upSince is parsed as milliseconds since the Unix epoch, so "86400000" gives 1970-01-02
		// 00:00 UTC; non-numeric text makes double.Parse throw.
		DateTime upSince = date.AddMilliseconds(double.Parse(data.upSince));
		var config = Service.Get<ConfigManager>().GetConstantConfig();
		// The badge shows when the server's age in days is at most newServerStatus. For example,
		// with a limit of 7, a server up for 3.5 days is marked new.
		bool isNewServer = (DateTime.UtcNow - upSince).TotalDays <= config.newServerStatus;
		lb_status.text = GetStatusText (data.GetStatus());
		sp_status.spriteName = ButtonSpriteName (data.GetStatus ());
		NGUITools.SetActive (wg_new.gameObject, isNewServer);
	}

	#endregion

	/// <summary>
	/// Any status other than Crowded or Full uses the "good" text.
	/// </summary>
	string GetStatusText(Status status){
		switch (status) {
		case Status.Crowded:
			return Localization.Get("STATUS_CROWD");
		case Status.Full:
			return Localization.Get("STATUS_FULL");
		case Status.Good:
			return Localization.Get("STATUS_GOOD");
		default:
			return Localization.Get("STATUS_GOOD");
		}
	}

	/// <summary>
	/// As with the text, any unlisted status falls back to the "good" sprite.
	/// </summary>
	string ButtonSpriteName(Status status) {
		switch (status) {
		case Status.Crowded:
			return "status_crowd";
		case Status.Full:
			return "status_full";
		case Status.Good:
			return "status_good";
		default:
			return "status_good";
		}
	}

	void SelectServer (GameObject o) {
		if (data.GetStatus () == Status.Full) {
			Service.Get<SignalManager> ().showErrorPopupSignal.Dispatch (new ErrorPopupParameter (LocalizationText.SERVER_FULL_WARNING, LocalizationText.OK));
		} else {
			Service.Get<SignalManager> ().hideSelectServerPopupSignal.Dispatch ();
			Service.Get<LoginDataManager> ().SetCurrentSelectServer (data);
			Service.Get<SignalManager> ().showStartGameContainerSignal.Dispatch ();
		}
	}
}
