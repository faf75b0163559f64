/*
 * Shows an arena rank drop. Show looks up the rank entries nearest to the earlier and the current
 * rank and point pairs, and sets each entry's icon from its lowercased arena key and its label
 * from its localized name. The caller's description fills the text, and the accept button just
 * hides the popup.
 */
using System;
using UnityEngine;
using rot.config;
using drataTo.Utils.Core;

public class SecondArenaDownRankPopup : BasePopup
{
	public UILabel lb_desc;

	public UILabel rankcall1;
	public UISprite rankicon1;

	public UILabel rankcall2;
	public UISprite rankicon2;
	
	public GameObject btn_accept;

	protected override void Awake() {
		base.Awake();
		UIEventListener.Get(btn_accept).onClick += ClickOk;
	}

	protected override void onEnable()
	{
		base.onEnable();
	}
	
	public void Show(SecondArenaDownRankConfirmPopupParameter parameter) {
		NGUITools.SetActive(gameObject, true);


		SecondArenaConfigRanksItem rankItem = Service.Get<ConfigManager> ().GetSecondArenaConfig ().GetRankNearBy(parameter.previousRank,parameter.previousArenaPoint);
		rankicon1.spriteName = rankItem.arenaKey.ToLower();
		rankcall1.text = Localization.Get(rankItem.name);

		rankItem = Service.Get<ConfigManager> ().GetSecondArenaConfig ().GetRankNearBy(parameter.currentRank,parameter.currentArenaPoint);
		rankicon2.spriteName = rankItem.arenaKey.ToLower();
		rankcall2.text = Localization.Get(rankItem.name);


		lb_desc.text = parameter.description;

		MakePixelPerfect (rankicon1);
		MakePixelPerfect (rankicon2);
	}

	/// <summary>
	/// Native sizing runs with the aspect unlocked, then the aspect is locked to height before the
	/// height is forced to 70, so the width scales along with it and the sprite is not stretched.
	/// </summary>
	void MakePixelPerfect(UISprite sprite){
		sprite.keepAspectRatio = UIWidget.AspectRatioSource.Free;
		sprite.MakePixelPerfect ();
		sprite.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
		sprite.height = 70; //Init size
	}


	void ClickOk(GameObject o) {
		Hide();
	}
}
