/*
 * Shows the end-of-season summary. Show keeps the parameter and fills the message and the point
 * total. It sets the rank name and icon from the rank entry nearest to the given rank and points,
 * then shows two reward amounts, each with an icon named after its lowercased reward string. The
 * rank icon is sized to height 100 and the reward icons to height 40. Accept only hides the popup.
 */
using System;
using UnityEngine;
using rot.config;
using drataTo.Utils.Core;

public class SecondArenaEndSeasonRewardPopup : BasePopup
{
	public UILabel content;

	public UILabel arenapoint;

	public UILabel rankcall;
	public UISprite rankicon;

	public UILabel get_1;
	public UILabel get_2;

	public UISprite spr_get_1;
	public UISprite spr_get_2;

	public GameObject btn_accept;
	
	private EventDelegate	acceptCallBack;
	private SecondArenaEndSeasonRewardPopupParameter secondArenaEndSeasonRewardPopupParameter;

	protected override void Awake() {
		base.Awake();
		UIEventListener.Get(btn_accept).onClick += ClickOk;
	}

	protected override void onEnable()
	{
		base.onEnable();
	}
	
	public void Show(SecondArenaEndSeasonRewardPopupParameter parameter) {
		secondArenaEndSeasonRewardPopupParameter = parameter;
		NGUITools.SetActive(gameObject, true);

		content.text = parameter.content;
		SecondArenaConfigRanksItem rank = Service.Get<ConfigManager> ().GetSecondArenaConfig ().GetRankNearBy(parameter.rank,parameter.arenapoint);
		arenapoint.text = parameter.arenapoint.ToString();
		rankcall.text = Localization.Get(rank.name);
		// The arena key is used unchanged here, while the reward icons below are lowercased.
		rankicon.spriteName = rank.arenaKey;
		rankicon.keepAspectRatio = UIWidget.AspectRatioSource.Free;
		rankicon.MakePixelPerfect ();
		rankicon.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
		rankicon.height = 100; //Init size	

		get_1.text = parameter.get_1.ToString();
		get_2.text = parameter.get_2.ToString();

		spr_get_1.spriteName = parameter.str_get_1.ToLower();
		spr_get_2.spriteName = parameter.str_get_2.ToLower();
		MakePixelPerfect (spr_get_1);
		MakePixelPerfect (spr_get_2);


	}

	/// <summary>
	/// Natively sized with the aspect free, then locked to height and set to 40, so wide and tall
	/// reward icons keep their proportions.
	/// </summary>
	void MakePixelPerfect(UISprite sprite){
		sprite.keepAspectRatio = UIWidget.AspectRatioSource.Free;
		sprite.MakePixelPerfect ();
		sprite.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
		sprite.height = 40; //Init size
	}

	void ClickOk(GameObject o) {
		Hide();
	}
}
