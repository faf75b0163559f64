/*
 * Shows one hero card in the equipment screen's hero picker and highlights it when it is the
 * manager's target hero. Clicking sends this hero's collect ID as the new selection. UpdateData
 * re-runs the base Show with the same data, so the highlight follows the change.
 */
using drataTo.Utils;
using rot.main.datamanager;
using rot.net;
using UnityEngine;

public class EquipmentSelectHeroInventoryItemView : BaseInventoryItemView {
	public UILabel enchant;
    public UISprite bg_quality;
	public UISprite icon;
    public UISprite icon_support;
    public UISprite icon_top;
	public UILabel lv;
	public UILabel name;
	public UISprite star;
	public GameObject wg_select;

	protected override void Awake() {
		base.Awake();
		// Lets a drag that starts on the card scroll the surrounding NGUI scroll view.
		gameObject.AddComponent<UIDragScrollView>();
	}

	protected override void OnClickObj(GameObject obj) {
		Core.Service.Get<SignalManager>().sendChangeEquipmentSelectHeroSignal.Dispatch(collectData.collectID);
	}
	
	protected override void OnShow(ICollectData collectData) {
		// Every widget is turned on first, and CheckMaxLevel then hides icon_top unless the hero
		// is at max level, so this order matters.
		NGUITools.SetActive(enchant.gameObject, true);
		NGUITools.SetActive(bg_quality.gameObject, true);
		NGUITools.SetActive(icon.gameObject, true);
        NGUITools.SetActive(icon_support.gameObject, true);
        NGUITools.SetActive(icon_top.gameObject, true);        
		NGUITools.SetActive(lv.gameObject, true);
		NGUITools.SetActive(name.gameObject, true);
        NGUITools.SetActive(star.gameObject, true);
		ShowCard();
	}
	
	private void ShowCard() {
		ShowData();
        CheckMaxLevel();
        CheckIsSelect();
	}

	private void ShowData() {
		// collectData must be a HeroCollectData here.
		HeroData data = (collectData as HeroCollectData).GetHeroData();
        InventoryTools.ShowCard(data, lv, enchant, icon, bg_quality, star);
		name.text = Utils.GetHeroShortName(data.heroID);
	}
    
	private void CheckMaxLevel() {
		HeroData data = (collectData as HeroCollectData).GetHeroData();
		HeroBookData heroBook = Core.Service.Get<UserData>().heroBookData;
		bool hasHero = heroBook.HasHero(data.heroID);
		bool isMaxLevel = false;
		// Only heroes present in the hero book are checked for max level; any other hero keeps
		// icon_top hidden.
		if (hasHero && heroBook.IsMaxLevelReached(data.heroID)) {
			isMaxLevel = true;
		}
		NGUITools.SetActive(icon_top.gameObject, isMaxLevel);
	}

    private void CheckIsSelect() {
		EquipmentDataManager equipmentDataManager = Core.Service.Get<EquipmentDataManager>();
        // The card is highlighted when its collect ID equals the manager's target hero.
        bool isSelect = equipmentDataManager.GetTargetHero() == collectData.collectID;		
        NGUITools.SetActive(wg_select, isSelect);
    }

	public void UpdateData() {
		Show(collectData);
	}
}
