/*
 * Lists the servers from LoginDataManager with one ServerView per entry. When the list outgrows
 * the existing views, it adds more from a prefab and hides views left over past the end.
 * UpdateServerLst rebuilds only while the popup is visible and the list has grown. Closing hides
 * the popup and dispatches the signal that shows the start-game container.
 */
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using System.Linq;
using rot.net;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using rot.main.signals;
using drataTo.Utils.Core;

public class SelectServerPopup : BasePopup {
	
	private const float DELAY_UPDATE_SERVER = 10f;
	
	public UITable table;  // to draw List Item
	
	public GameObject btn_close;
	
	private ServerView[] serverViews;
	
	private float time;
	
	protected override void Awake() {
		base.Awake();
		serverViews = table.gameObject.GetComponentsInChildren<ServerView>(true);
		
		UIEventListener.Get(btn_close).onClick += Close;
	}
	
	public void Show() {
		NGUITools.SetActive(gameObject, true);
		ShowServerList();
	}
	
	public void Hide(GameObject o) {
		Hide();
	}
	
	private void ShowServerList() {
		List<SocketData> serverList = Service.Get<LoginDataManager>().GetServerList();
		// With 7 servers and 5 views, the loop adds 2 views from the prefab.
		if (serverList.Count > serverViews.Length) {
			// Generate
			GameObject prefabServerView = Resources.Load<GameObject>("GUIPrefabs/ServerView");
			for (int i = 0; i < serverList.Count - serverViews.Length; i++) {
				NGUITools.AddChild(table.gameObject, prefabServerView);
			}
		}
		
		// Scanned again so the views just added are included; inactive children count too.
		serverViews = table.GetComponentsInChildren<ServerView>(true);
		
		for (int i = 0; i < serverViews.Length; i++) {
			ServerView view = serverViews[i];
			if (i < serverList.Count) {
				// Sets the y position to minus the index so views are ordered by list position
				// before the table repositions them.
				view.transform.localPosition = new Vector3(view.transform.localPosition.x, -i, view.transform.localPosition.z);
				view.Show(serverList[i]);
			} else {
				view.Hide();
			}
		}
		
		table.Reposition();
	}

	/// <summary>
	/// Rebuilds only on growth, so a list that shrinks or changes entries at the same count is not
	/// redrawn here.
	/// </summary>
	public void UpdateServerLst()
	{
		if (NGUITools.GetActive(gameObject)) {
			List<SocketData> serverList = Service.Get<LoginDataManager>().GetServerList();
			if (serverList.Count > serverViews.Length) {
				// Generate
				ShowServerList();
			}
		}
	}
	
	void Update()
	{

	}
	
	void Close(GameObject o){
		Hide();
		Service.Get<SignalManager>().showStartGameContainerSignal.Dispatch();
	}

	protected override bool AutoInitAtlas() {
		return false;
	}
}
