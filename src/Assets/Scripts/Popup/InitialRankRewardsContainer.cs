/*
 * Fills a table with initial rank reward rows. Awake adds MAX rows from the prefab under the table
 * and hides them all. Each enable shows one row per config entry in order and hides the rest, so
 * config entries beyond the row count are not shown.
 */
using UnityEngine;
using System;
using drataTo.Service.DataManager;
using drataTo.Utils.Core;
using drataTo.Utils.Core.DesignPattern.servicelocator;
using drataTo.Utils.Core.DesignPattern.command;
using drataTo.Utils.Core.DesignPattern.observer;
using rot.main;
using rot.main.datamanager;
using rot.config;
using rot.net;
using rot.net.model;
using rot.sharelib.dataManager.user;
using rot.sharelib.dataManager.userData;
using rot.dataManager;

public class InitialRankRewardsContainer : MonoBehaviour {

	public UITable table;
	private const int MAX = 50;
	private InitialRankRewardsRowView[] rowViews = new InitialRankRewardsRowView[MAX];

	void Awake () {
		var go = Resources.Load<GameObject>("GUIPrefabs/Arena/InitialRankRewardsRow");
		for (int i = 0; i < MAX; i++) {
			var row = NGUITools.AddChild(table.gameObject, go);
		}
		// The array is replaced by every row component found under the table, inactive ones
		// included, so its length is the actual child count rather than MAX.
		rowViews = table.GetComponentsInChildren<InitialRankRewardsRowView>(true);
		for(int i = 0; i < rowViews.Length; i++) {
			rowViews[i].Hide();
		}
	}
	
	void OnEnable () {
		UpdateData ();
	}
	
	private void UpdateData() {
		var secondArenaRewardInitialUserDataList = Service.Get<ConfigManager>().GetSecondArenaConfig().GetNewRankRewardsData2();
		for(int i = 0; i < rowViews.Length; i++) {
			if(i < secondArenaRewardInitialUserDataList.Count) {
				rowViews[i].Show(secondArenaRewardInitialUserDataList[i]);
			} else {
				rowViews[i].Hide();
			}
		}
	}
}
