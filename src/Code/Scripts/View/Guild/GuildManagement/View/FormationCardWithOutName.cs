/*
 * Hero card for one formation slot. It shows a hero, an empty slot or a locked slot, and
 * cardViewType together with the inherited collectData records which one. Show turns on the hero
 * widgets and hides the empty overlay. ShowEmpty and Lock turn on the overlay with a different
 * sprite and clear collectData. GetSlot reports the slot index set on the card.
 */
using drataTo.Utils.Core;
using drataTo.Utils.Core.DesignPattern.servicelocator;
using drataTo.Utils.Core.DesignPattern.command;
using rot.main.datamanager;
using rot.net.model;
using UnityEngine;
using rot.config;
using rot.net;
using drataTo.Service.DataManager;
using rot.main;

public class FormationCardWithOutName : BaseInventoryItemView {
	public UILabel lb_lv;
	public UILabel lb_enhance;
	public UILabel lb_name;
	public UISprite sp_support;
	public UISprite sp_quality;
	public UISprite sp_icon;
	public UISprite sp_star;

	public UIWidget empty;
	public int slot;

	public CardViewType cardViewType;

	/// <summary>
	/// Empty override: the base class's Awake is not called.
	/// </summary>
	protected override void Awake () {
	}
	
	public void Show (HeroCollectData heroCollectData)
	{
		NGUITools.SetActive(lb_lv.gameObject, true);
		NGUITools.SetActive(lb_enhance.gameObject, true);
		NGUITools.SetActive(sp_support.gameObject, true);
		NGUITools.SetActive(sp_quality.gameObject, true);
		NGUITools.SetActive(sp_icon.gameObject, true);
		NGUITools.SetActive(sp_star.gameObject, true);
		NGUITools.SetActive(empty.gameObject, false);
		this.collectData = heroCollectData;
		
		HeroData heroData = heroCollectData.GetHeroData ();
		// Advance stats are looked up by the collect entry's ID, and they provide the quality,
		// icon and star sprites.
		HeroAdvanceStats heroAdvanceStats = Service.Get<ConfigManager> ().GetHeroConfig ().FindHeroAdvanceStats (heroCollectData.ID);
		
		lb_name.text = Utils.GetHeroShortName (heroData.heroID);
		lb_lv.text = Utils.GetHeroLv (heroCollectData);
		sp_quality.spriteName = Utils.GetHeroQualityBg (heroAdvanceStats.grade);
		sp_icon.spriteName = Utils.GetHeroIcon (heroAdvanceStats, sp_icon);
		sp_star.spriteName = Utils.GetHeroStarSpriteName (heroAdvanceStats);
		sp_support.spriteName = Utils.GetSupportSpriteName(heroData);
		lb_enhance.text = Utils.GetHeroEnchantWithColor (heroCollectData.enchantLv);
		sp_star.MakePixelPerfect ();
		
		// The level and enchant labels are filled above and then cleared here, so the card shows
		// neither.
		lb_lv.text = string.Empty;
		lb_enhance.text = string.Empty;
		
		cardViewType = CardViewType.EQUIP;
	}
	
	public void ShowEmpty () {
		NGUITools.SetActive(empty.gameObject, true);
		empty.GetComponent<UISprite> ().spriteName = "slotEmpty";
		cardViewType = CardViewType.EMPTY;
		collectData = null;
	}

	public void Lock() {
		NGUITools.SetActive (empty.gameObject, true);
		empty.GetComponent<UISprite> ().spriteName = "card_bg_lock";
		cardViewType = CardViewType.LOCK;
		collectData = null;
	}
	
	/// <summary>
	/// Returns the slot index set on the component, not one derived from the card's position.
	/// </summary>
	public override int GetSlot() {
		return slot;
	}
}
