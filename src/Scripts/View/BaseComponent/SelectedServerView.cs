/*
 * Shows the last selected server from LoginDataManager through a child ServerView, or hides that
 * child when there is none. It refreshes on every enable, and UpdateServerList refreshes only
 * while the object is active.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using rot.net;

/// <summary>
/// Selected server view.
/// </summary>
public class SelectedServerView : View
{
	#region Inspector
	public ServerView serverView;
	#endregion

	#region Mono
	void OnEnable() {
		Show();
	}
	#endregion

	#region Instance Methods
	void Show()
	{
		SocketData server = GetServer ();
		if (server != null) {
			this.serverView.Show (server);
		} else {
			this.serverView.Hide ();
		}
	}

	public void UpdateServerList () {
		if (NGUITools.GetActive (gameObject)) {
			Show ();
		}
	}

	#endregion

	private SocketData GetServer() {
		return Service.Get<LoginDataManager> ().GetLastSelectedServer ();
	}
}
