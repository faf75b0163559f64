/*
 * Draws one initial rank reward row: the title, the rank icon, the arena point threshold, the gem
 * and GP quantities, and a claimed marker based on the user's highest second-arena rank.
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
using rot.ui;
using UnityEngine;

public class InitialRankRewardsRowView : MonoBehaviour {

	public UILabel lb_title;
	public UISprite sp_rank;
	public UILabel lb_rankPoint;
	public UILabel lb_gem;
	public UILabel lb_gp;
	public GameObject wg_claim;

	public void Show(SecondArenaRewardInitialUserData data) {
		NGUITools.SetActiveSelf(gameObject, true);
		lb_title.text = LocalizationText.CHAMPION_RANK_INITIAL_REWARDS;
		lb_rankPoint.text = data.arenapoint.ToString() + "+";
		sp_rank.spriteName = data.rankicon.ToLower();
		// items[1] is shown as gems and items[0] as GP, so every entry needs at least two items in
		// that order.
		lb_gem.text = data.items[1].quantity.ToString();
		lb_gp.text = data.items[0].quantity.ToString();
		// Free aspect lets MakePixelPerfect apply the sprite's native size. Switching to
		// BasedOnWidth before setting width = 55 then scales the height to keep that ratio.
		sp_rank.keepAspectRatio = UIWidget.AspectRatioSource.Free;
		sp_rank.MakePixelPerfect();
		sp_rank.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
		sp_rank.width = 55;
		var highestRank = Service.Get<UserData>().userSecondArenaData.highestRank;
		// -1 means no highest rank is recorded. Otherwise the marker shows when the highest rank
		// is numerically at or below the row's rank, for example highest 3 on a rank-5 row.
		var isReceive = (highestRank != -1 && highestRank <= data.rank) ? true : false;
		NGUITools.SetActive(wg_claim.gameObject, isReceive);
	}

	public void Hide() {
		NGUITools.SetActiveSelf(gameObject, false);
	}
}
