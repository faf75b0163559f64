/*
 * Fills a help popup with example content built once in Awake: each tip1 slot gets a card for a
 * hero ID from the heroTranscendHelp constant config array. The tip2 area shows the first of those
 * heroes' active skill at levels 1 and 2, with the stat change text. Show only activates the
 * object, and the close button hides it.
 */
using UnityEngine;
using rot.utils;
using drataTo.Utils.Core;

public class HeroTranscendHelpPopup : BasePopup {

	public GameObject[] tip1_Items;
	public SelectHeroSkillView[] tip2_SkillViews;

	public UILabel tip2_skillBonus;
	public GameObject[] tip3_items;

	public GameObject btn_close;

	protected override void Awake ()
	{
		base.Awake ();
		UIEventListener.Get (btn_close).onClick += Hide;

		InitTip1 ();
		InitTip2 ();
	}

	public void Show()
	{
		NGUITools.SetActiveSelf (gameObject, true);
	}

	private void InitTip1()
	{
		GameObject cardPrefab = Resources.Load ("GUIPrefabs/Inventory/BaseInventoryItem")as GameObject;

		// Index i reads heroTranscendHelp[i], so the config array needs at least as many entries
		// as tip1_Items has slots.
		for (int i=0; i<tip1_Items.Length; i++)
		{
			GameObject cardObject = NGUITools.AddChild (tip1_Items[i], cardPrefab);
			cardObject = InventoryTools.MapClassValue<CardView>(cardObject);
			CardView view = cardObject.GetComponent<CardView>();
			HeroCollectData heroCollectData = new HeroCollectData();
			heroCollectData.ID = HeroPreview()[i];
			view.Show(heroCollectData);
		}
	}

	private void InitTip2()
	{
		// A new HeroData is built only to display skills; its active skill level is set to 2 so
		// the description covers the step from 1 to 2.
		HeroData heroData = new HeroData (HeroPreview()[0], 1, 0);
		heroData.ActiveSkillLevel = 2;
		tip2_SkillViews[0].Show (heroData.HeroActiveSkill, 1);
		tip2_SkillViews[1].Show (heroData.HeroActiveSkill, 2);

		tip2_skillBonus.text = Utils.GetSkillLevelUpStatChangeDesc(SKillBaseInfoType.ACTIVE, heroData, 2);
	}

	private int[] HeroPreview()
	{
		return Service.Get<ConfigManager>().GetConstantConfig().heroTranscendHelp;
	}

	private void InitTip3 ()
	{
		
	}
}
