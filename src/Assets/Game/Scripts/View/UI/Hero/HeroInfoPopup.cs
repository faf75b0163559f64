/*
 * Runs the hero info popup for one hero: name, stars, power, 3D model, background, equipment, tab
 * containers, and the team, sell and disassemble buttons. Next and previous step through a passed
 * list. Awake creates the overview, skill and stat containers inside their widgets and wires the
 * buttons. Each Show stores the hero and list, refreshes every part and selects the first tab. Tab
 * changes arrive through OnChangeHeroInfoTab, and a sale goes out through sellHeroSignal for the
 * mediator to forward. When isDisableBtn is set, action buttons and equipment icons are hidden,
 * leaving the popup view-only.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using strange.extensions.signal.impl;
using drataTo.Utils.Core;
using rot.net.model;
using rot.main.lockFunction;

public class HeroInfoPopup : BasePopup {

    public ModifyTeamBtn addBtn;
    public GameObject closeBtn;
    public ModifyTeamBtn dismissBtn;
    public ModifyTeamBtn dismissAllBtn;
    public ModifyTeamBtn disassembleBtn;
    public UITexture bgTexture;
    GameObject Game_modelRoot;

    HeroCollectData heroCollectData;
    HeroData heroData;
    HeroInfoEquipmentView[] heroInfoEquipmentViews;
    public UILabel lb_name;
    public UILabel lb_power;
    public ModelRenderer model_renderer;
    public GameObject sellBtn;
    public UISprite sp_star;
    public UITable table_equipment;
    public GameObject btn_next;
    public GameObject btn_previous;
    public GameObject equipmentCommingSoon;
    public GameObject btn_rankupDetails;
    public UITable table_editTeam;

    public UIWidget widget_statDetail;
    public UIWidget widget_overview;
    public UIWidget widget_skillDetail;
    
    /// <summary>
    /// Fired with a one-element array of collect ids after the player confirms a sale.
    /// </summary>
    internal Signal<int[]> sellHeroSignal = new Signal<int[]>();

    public ButtonLockHeroesView lockHeroesView;

	public HeroInfoTabView[] tabViews;
    public HeroElementalView elementalView;
    public HeroClassView classView;

    HeroDetailsContainer detailsPanel;
    HeroInfoOverviewContainer overviewContainer;
    HeroInfoSkillDetailContainer skillDetail;
    List<ICollectData> listHero;
    /// <summary>
    /// Set on each Show; true hides every action button and the equipment icons.
    /// </summary>
    bool isDisableBtn;
    /// <summary>
    /// Cleared at the end of the first Show, so only that first tab selection waits for the end of
    /// a frame.
    /// </summary>
    bool isFirstTimeInit = true;

    protected override void Awake() {
        base.Awake();
        // The first entry of the static hero info model roots is used as the parent for the 3D
        // model.
        Game_modelRoot = drataTo.Utils.Core.Service.Get<GameStaticData>().GetHeroInfoModelRoot()[0];
        detailsPanel = Utils.InstantiateHeroDetailsContainer(widget_statDetail);
        overviewContainer = Utils.InstantiateHeroInfoOverviewContainer(widget_overview);
        skillDetail = Utils.InstantiateHeroInfoSkillDetailContainer(widget_skillDetail);
        // Without a true argument only active children are found, unlike the search in
        // HeroEquipmentUsingPopup.
        heroInfoEquipmentViews = table_equipment.gameObject.GetComponentsInChildren<HeroInfoEquipmentView>();
        InitTab();
        Listener();
    }

    void Listener() {
        UIEventListener.Get(closeBtn).onClick += BackPopup;
        UIEventListener.Get(sellBtn).onClick += SellHero;
        UIEventListener.Get(btn_next).onClick += Next;
        UIEventListener.Get(btn_previous).onClick += Previous;
        UIEventListener.Get(equipmentCommingSoon).onClick += CommingSoon;
        UIEventListener.Get(btn_rankupDetails).onClick += ShowRankUpDetails;
    }

    protected override void OnDisable() {
        base.OnDisable();
        // Hides the model root whenever the popup is disabled, so the hero model does not stay on
        // screen.
        NGUITools.SetActiveSelf(Game_modelRoot, false);
    }

    protected override void onEnable() {
        base.onEnable();
        Service.Get<TutorialManager>().Dispatch(TutorialKey.HERO_INFO_POPUP);
    }
    public void ShowOnlyHero(HeroCollectData collectData) {
    	// The empty list hides next and previous, and the true flag hides the action buttons,
    	// giving a view-only display of one hero.
    	Show(new List<ICollectData>(), collectData, true);
    }

    /// <summary>
    /// The fields are set before the helper calls below, because those helpers read
    /// heroCollectData, heroData, listHero or isDisableBtn.
    /// </summary>
    public void Show(List<ICollectData> listHero, HeroCollectData collectData, bool isDisableBtn = false) {
        this.isDisableBtn = isDisableBtn;
        NGUITools.SetActive(gameObject, true);
        this.listHero = listHero;
        heroCollectData = collectData;
        heroData = heroCollectData.GetHeroData();
        lb_name.text = Utils.GetHeroFullName(heroData);
        sp_star.spriteName = Utils.GetHeroStarSpriteName(heroData);
        sp_star.MakePixelPerfect();
        elementalView.Show(heroData, 70);
        classView.Show(heroData);
        CheckNextAndPreviousBtn();
        CheckButton();
        ShowEquipmentIcon();
        Power();
        lockHeroesView.Init(collectData.collectID);
        // false hides the enchant plus and minus buttons in the overview tab.
        overviewContainer.Init(heroData, widget_overview, false);
        detailsPanel.Init(heroData, null, widget_statDetail);
        skillDetail.Init(heroData, widget_skillDetail);
        Utils.CheckAndLoadAllAtlasInObject(gameObject);
    	RotCoroutiner.StartCoroutine(SetActiveTab());
        // Any skill effect found under the model root is cleaned before the new model loads.
        rot.effectEditor.SkillEffectData3 effect = Game_modelRoot.GetComponentInChildren<rot.effectEditor.SkillEffectData3>();
        if(effect!=null)
            effect.CleanSkill();

        Utils.LoadModelReview(
                heroData,
                model_renderer.gameObject,
                Game_modelRoot,
                new ModelPreviewCollider(new Vector3(0, 1, 0), new Vector3(2, 2, 2)),
                0.85f,
            true,
            -1, true
            );

        // The texture arrives through a callback, so the background may update after Show returns.
        drataTo.Utils.Core.Service.Get<RotTextureTools>().GetTexture(GetTexturePath(heroData.HeroAdvanceStats.grade), texture => {
            bgTexture.mainTexture = texture;
        });
        isFirstTimeInit = false;
    }

    void Power() {
        // Power is computed from the total abilities, the abilities with enchant and the hero
        // type, then number-formatted.
        lb_power.text = LocalizationText.POWER + " : " + Utils.NumberFormat(Utils.GetPower(heroData.GeTotalAbilities(), heroData.GetAbilitiesWithEnchant(), heroData.HeroAdvanceStats.HEROTYPE));
    }

    void CheckButton() {
        if (!isDisableBtn) {
            ActiveBtnCollected();
        } else {
            // View-only mode hides all action buttons, including the equipment coming-soon button.
            NGUITools.SetActive(sellBtn, false);
            NGUITools.SetActive(dismissAllBtn.gameObject, false);
            NGUITools.SetActive(dismissBtn.gameObject, false);
            NGUITools.SetActive(addBtn.gameObject, false);
            NGUITools.SetActive(equipmentCommingSoon, false);
            NGUITools.SetActive(disassembleBtn.gameObject, false);
        }
    }

    public void OnChangeHeroInfoTab(HeroInfoTabType tab) {
        // Tab signals that arrive while the popup is inactive are ignored.
        if (!NGUITools.GetActive(gameObject))
        {
            return;
        }
        // All three containers hide first so only the chosen one is visible; a tab not listed
        // below leaves all of them hidden.
        overviewContainer.Hide();
        ShowStatDetail(false);
    	skillDetail.Hide();
    	switch(tab) {
    		case HeroInfoTabType.OverView:
    			overviewContainer.Show();
    			break;
    		case HeroInfoTabType.SkillDetail:
				skillDetail.Show();
    			break;
			case HeroInfoTabType.StatDetail:
				ShowStatDetail(true);
    			break;
	    		
    	}
    }

    void ShowStatDetail(bool show) {
        // The stat widget is switched along with its panel, unlike the other two containers.
        NGUITools.SetActiveSelf(widget_statDetail.gameObject, show);
        if (show) {
            detailsPanel.Show();
        } else {
            detailsPanel.Hide();
        }
    }
    
    IEnumerator SetActiveTab() {
    	// On the first show the overview tab is selected after the end of the frame; later shows
    	// select it at once.
    	if (isFirstTimeInit)
    		yield return new WaitForEndOfFrame();
	   	tabViews[0].Select();
    }

    void InitTab() {
		tabViews[0].Init(HeroInfoTabType.OverView);
		tabViews[1].Init(HeroInfoTabType.SkillDetail);
		tabViews[2].Init(HeroInfoTabType.StatDetail);
    }

    string GetTexturePath(int grade) {
    	// Grades up to 4 use the first background, grade 5 the second, and 6 and above the third.
    	if (grade <= 4)
    		return RotTextureTools.BG_HERO_INFO_1;
    	if (grade == 5)
    		return RotTextureTools.BG_HERO_INFO_2;
    	return RotTextureTools.BG_HERO_INFO_3;
    }

    void ShowEquipmentIcon() {
        for (int i = 0; i < heroInfoEquipmentViews.Length; i++) {
            // isDisableBtn hides every equipment view; otherwise each view is given the hero's
            // collect id.
            if (!isDisableBtn) {
				heroInfoEquipmentViews[i].Show(heroCollectData.collectID, null);

            } else {
                heroInfoEquipmentViews[i].Hide();
            }
        }
    }

    void SetAbilitiesText(UILabel label, double value, double addvalue, string extra = "") {
        var color = ScriptableObjectData.textColorTools.bonusStatsColor.GetColor();
        label.text = "[" + color + "]" + ((int)(value + addvalue)).ToString();
    }

    void ActiveBtnCollected() {
        // Sets the add, dismiss, dismiss-all, disassemble and sell buttons from where the hero
        // sits in the team for the configured purpose.
        UserTeam userTeam = drataTo.Utils.Core.Service.Get<UserTeam>();
        Purpose purpose = drataTo.Utils.Core.Service.Get<GameStaticData>().heroInfoTeamID;
        bool inTeam = userTeam.InTeam(purpose, heroCollectData.collectID);
        int heroIndex = userTeam.IndexOf(purpose, heroCollectData.collectID);
        List<int> indexs = userTeam.GetTeamData(purpose).GetListSlotHaveHero();
        HeroData heroData = heroCollectData.GetHeroData();
        NGUITools.SetActive(sellBtn, false);
        if (inTeam) {
            // A hero alone in slot 0 gets no swap option; in any other case a team member gets
            // swap.
            if (heroIndex == 0 && indexs.Count == 1) {
                addBtn.Hide();
            } else {
                addBtn.Show(ChangeHeroInTeamMode.SWAP, heroCollectData, purpose);
            }
            // In PvE teams the hero in slot 0 cannot be dismissed; in other teams dismiss needs
            // more than one slotted hero. A PvE hero in slot 2 shows dismiss.
            bool requiredOneHero = Utils.ListTeamPve().Contains(purpose) ? heroIndex > 0 : indexs.Count > 1;
            if (requiredOneHero) {
                dismissBtn.Show(ChangeHeroInTeamMode.DISMISS, heroCollectData, purpose);
                
            } else {
                dismissBtn.Hide();
            }
            // A hero in this team cannot be disassembled or sold from here.
            disassembleBtn.Hide();
        } else {
            // Sell shows only when the InTeam check without a purpose also finds the hero in no
            // team.
            if (!userTeam.InTeam(heroCollectData.collectID)) 
                NGUITools.SetActive(sellBtn, true);
            dismissBtn.Hide();
            addBtn.Show(ChangeHeroInTeamMode.ADD, heroCollectData, purpose);
            disassembleBtn.Show(ChangeHeroInTeamMode.DISASSEMBLE, heroCollectData, purpose);
        }

        bool enableDisableAll = EnableDismissAll();
        if (enableDisableAll) {
            dismissAllBtn.Show(ChangeHeroInTeamMode.DISMISS_ALL, heroCollectData, purpose);
        } else {
            dismissAllBtn.Hide();
        }
        // Reposition runs after the toggles so the edit-team table lays out only the visible
        // buttons.
        table_editTeam.Reposition();
    }

    /// <summary>
    /// Returns false if the configured purpose is a scenario team and the hero leads any team
    /// holding it, or if any team holding it has only one hero. Otherwise it counts the teams
    /// holding the hero, minus the purpose team. A hero in the purpose team and one other gives 1,
    /// so true; a hero only in the purpose team gives 0, so false.
    /// </summary>
    bool EnableDismissAll() {
        Purpose purpose = drataTo.Utils.Core.Service.Get<GameStaticData>().heroInfoTeamID;
        List<TeamData> list = drataTo.Utils.Core.Service.Get<UserTeam>().GetListTeamHaveHero(heroCollectData.collectID);
        for (int i = 0; i < list.Count; i++) {
            TeamData teamData = list[i];
            // The scenario check uses the configured purpose, not the team being looped over.
            bool isStageTeam = Utils.IsScenarioTeam(purpose);
            if (isStageTeam) {
                int heroIndex = teamData.team.IndexOf(heroCollectData.collectID);
                if (heroIndex == 0) {
                    return false;
                }
            } else if (teamData.GetHeroData().Count == 1) {
                return false;
            }
        }
        int count = list.Count;
        for (int i = 0; i < list.Count; i++) {
            if (list[i].teamId == purpose) {
                count--;
                break;
            }
        }
        return count > 0;
    }

    void SellHero(GameObject o) {
        // The sale runs only when the confirm popup calls this delegate.
        var executeBack = new EventDelegate(() => {
            sellHeroSignal.Dispatch(new int[]{heroCollectData.collectID});
        });
        HeroAdvanceStats heroAdvanceStats = drataTo.Utils.Core.Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(heroCollectData.ID);
        string message = string.Format(LocalizationText.DO_YOU_WANT_SELL_HERO, Utils.GetHeroFullName(heroAdvanceStats), heroAdvanceStats.sellprice);
        // A locked hero gets a tooltip near the pressed button instead of the confirm popup.
        bool isLocked = drataTo.Utils.Core.Service.Get<LockFunctionManager>().IsLocked(heroCollectData.collectID, CollectType.HERO);
        if (!isLocked) {
            drataTo.Utils.Core.Service.Get<rot.main.datamanager.SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(string.Empty, message, null, executeBack, LocalizationText.CANCEL, LocalizationText.OK));
        } else {
            drataTo.Utils.Core.Service.Get<rot.main.datamanager.SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(LocalizationText.HERO_IS_LOCKED, new Vector3(-40, 20, 0), o, 3));
        }
    }

    void ShowActiveSkillnfo(GameObject o) {
        PopupTools.DispatchShowSkillInfo(SKillBaseInfoType.ACTIVE, heroCollectData.ID, o, 0, true);
    }

    void ShowPassiveSkillInfo(GameObject o) {
        PopupTools.DispatchShowSkillInfo(SKillBaseInfoType.PASSIVE, heroCollectData.ID, o, 0, true);
    }
    void ShowSupportedSkillInfo(GameObject o) {
        PopupTools.DispatchShowSkillInfo(SKillBaseInfoType.SUPPORT, heroCollectData.ID, o, 0, true);
    }

    /// <summary>
    /// Overload with no parameter so signals without arguments can close the popup; it passes null
    /// to the BackPopup that takes an argument.
    /// </summary>
    public void BackPopup() {
        BackPopup(null);
    }

    /// <summary>
    /// Wraps from the last hero to the first: with 3 heroes and index 2, index becomes -1 and hero
    /// 0 is shown. The popup is reopened through the show signal rather than refreshed in place.
    /// </summary>
    void Next(GameObject o) {
        int index = GetIndexInList();
        if (index == listHero.Count - 1)
            index = -1;
        HeroCollectData hero = drataTo.Utils.Core.Service.Get<UserCollectData>().GetHeroCollectData(listHero[index + 1].collectID);
        drataTo.Utils.Core.Service.Get<rot.main.datamanager.SignalManager>().showHeroInfoPopupSignal.Dispatch(listHero, hero);
    }

    /// <summary>
    /// Wraps from the first hero to the last: index 0 becomes Count, so listHero[Count - 1] is
    /// shown.
    /// </summary>
    void Previous(GameObject o) {
        int index = GetIndexInList();
        if (index == 0)
            index = listHero.Count;
        HeroCollectData hero = drataTo.Utils.Core.Service.Get<UserCollectData>().GetHeroCollectData(listHero[index - 1].collectID);
        drataTo.Utils.Core.Service.Get<rot.main.datamanager.SignalManager>().showHeroInfoPopupSignal.Dispatch(listHero, hero);
    }

    /// <summary>
    /// Linear search by collect id; returns -1 when the current hero is not in the list.
    /// </summary>
    int GetIndexInList() {
        for (int i = 0; i < listHero.Count; i++) {
            if (listHero[i].collectID == heroCollectData.collectID)
                return i;
        }
        return -1;
    }

    void CheckNextAndPreviousBtn() {
        // Both buttons show whenever the list has any entry, even just one.
        NGUITools.SetActive(btn_next, (listHero.Count > 0));
        NGUITools.SetActive(btn_previous, (listHero.Count > 0));
    }

    void CommingSoon(GameObject o) {
        drataTo.Utils.Core.Service.Get<rot.main.datamanager.SignalManager>().showWarningPopupSignal.Dispatch(LocalizationText.COMMING_SOON);
    }

    void ShowRankUpDetails(GameObject o) {
        // The model is cleared while the rank-up info popup is open; the delegate reloads it when
        // that popup calls back.
        Utils.ClearModel(Game_modelRoot);
        var executeBack = new EventDelegate(() => {
            Utils.LoadModelReview(
                heroData,
                model_renderer.gameObject,
                Game_modelRoot,
                new ModelPreviewCollider(new Vector3(0, 1, 0), new Vector3(2, 2, 2)),
                0.85f,
                false
            );
        });
        drataTo.Utils.Core.Service.Get<rot.main.datamanager.SignalManager>().showHeroRankUpInfoPopupSignal.Dispatch(heroCollectData.ID, executeBack);
    }

    /// <summary>
    /// Returns false; this popup's atlases are loaded in Show through CheckAndLoadAllAtlasInObject
    /// instead.
    /// </summary>
    protected override bool AutoInitAtlas()
    {
        return false;
    }
}
