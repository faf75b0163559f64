/*
 * Shows a confirmation popup for buying one shop hero. Show must run first: it stores the product
 * and the response signal, then fills the icon, quality, name, stars and base stats from a
 * HeroData built from the product's config id. Buy reads those stored fields. It hands the signal
 * and product id to the shared WaitResponseShopData, sets the feature-tracking reason, dispatches
 * a buy request and hides the popup.
 */
using UnityEngine;
using rot.config;
using Sfs2X.Entities.Data;
using strange.extensions.signal.impl;
using drataTo.Utils.Core;
using rot.net.model.send;
using rot.main.datamanager;

public class HeroBuyConfirmPopup : BasePopup
{
	public UISprite heroIcon;
	public UISprite heroQuality;
	public UISprite heroStar;
	public UILabel heroName;
	public UILabel lb_atk;
	public UILabel lb_atkSpeed;
	public UILabel lb_critRate;
	public UILabel lb_def;
	public UILabel lb_hp;
	public UILabel lb_mobility;
	public UILabel lb_price;
	public GameObject buyBtn;
	public GameObject closeBtn;
	
	private ShopItemProductInfo data;
	private Signal<ISFSObject> signal;
	
	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(this.buyBtn).onClick += this.Buy;
		UIEventListener.Get(this.closeBtn).onClick += this.Hide;
	}

	public void Show(ShopItemProductInfo product, Signal<ISFSObject> signal)
	{
		NGUITools.SetActive(this.gameObject, true);
		this.data = product;
		this.signal = signal;
		// The preview is a fresh HeroData built only from the product's config id, so the stats
		// below belong to this new hero and not to any hero the player owns.
		HeroData heroData = new HeroData(this.data.configId, 1, 0);
		this.heroIcon.spriteName = Utils.GetHeroIcon(heroData.HeroAdvanceStats, this.heroIcon);
		this.heroQuality.spriteName = Utils.GetHeroQualityBg(heroData.grade);
		this.heroName.text = Utils.GetHeroFullName(heroData);
		this.heroStar.spriteName = Utils.GetHeroStarSpriteName(heroData);
		this.heroStar.MakePixelPerfect();
		var heroAbilities = heroData.GetBasicAbilities();
		this.SetAbilitiesText(this.lb_atk, heroAbilities.atkPW);
		this.SetAbilitiesText(this.lb_def, heroAbilities.defPW);
		this.SetAbilitiesText(this.lb_hp, heroAbilities.maxHp);
		// Attack speed and mobility are scaled by ten before the int truncation in
		// SetAbilitiesText, so a movSPD of 1.25 shows as 12.
		this.SetAbilitiesText(this.lb_atkSpeed, heroAbilities.atkSPD * 10);
		this.SetAbilitiesText(this.lb_mobility, (int)(heroAbilities.movSPD * 10));
		this.SetAbilitiesText(this.lb_critRate, heroAbilities.criC);
		this.lb_price.text = Utils.GetShopItemPriceWithIcon(data);
	}

	private void SetAbilitiesText(UILabel label, double value, string extra = "")
	{
		var colorStr = ScriptableObjectData.textColorTools.bonusStatsColor.GetColor();
		// The cast truncates toward zero, so 3.9 shows as 3; the bracketed color string is
		// prefixed and extra is appended unchanged.
		label.text = "[" + colorStr + "]" + ((int)value) + extra;
	}
	
	private void Buy(GameObject o)
	{
		// Wrapping the block in an EventDelegate and calling Execute runs it once, immediately.
		new EventDelegate(delegate()
		{
			// These go on a shared singleton before the dispatch, so a later purchase overwrites
			// the stored signal and cookie.
			WaitResponseShopData.Instance.signal = this.signal;
			WaitResponseShopData.Instance.cookie = this.data.id;
			Service.Get<GameStaticData>().currentFeatureTracking = Reasons.SHOP_CHEST;      
			Service.Get<SignalManager>().sendBuyItemSignal.Dispatch(new SendBuyItem(this.data.id, string.Empty));
		}).Execute();
		// The popup closes right after the request is sent, without waiting for a response.
		this.Hide();
	}
	
	private void Hide(GameObject o)
	{
		this.Hide();
	}
}
