/*
 * Shows the hero returned by EquipmentDataManager.GetTargetHero on the equipment screen: name,
 * level, power, stats with equipment bonuses, one EquipmentView per slot, and a 3D model. Each
 * refresh helper looks up the target again. Next and Previous do not change the target themselves;
 * they dispatch sendChangeEquipmentSelectHeroSignal with a neighbouring collect ID taken from a
 * sorted hero list. The view observes UserCollectData equipment updates and queues redraws only
 * while active. It shows or hides the shared model root as it is enabled or disabled, and hides it
 * while the details panel is open.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using strange.extensions.command.impl;
using strange.extensions.mediation.impl;

using rot.main.datamanager;
using rot.main.view;

using UnityEngine;

using drataTo.Utils.Core;

public class EquipmentHeroSelectView : View, Observer<UserCollectData> {

    public UILabel lb_name, lb_lv, lb_power, lb_atk, lb_def, lb_hp, lb_atkSpd, lb_movSPd, lb_critRate;
    public GameObject btn_next, btn_previous, btn_details, btn_selectHero;
    public ModelRenderer modelRenderer;

    public EquipmentDetailsPanel details;
    public GameObject btn_equipmentLock;
    public GameObject btn_closeDetails;

    /// <summary>
    /// Path particle effects found under this view, inactive ones included; PlayEffect starts each
    /// one.
    /// </summary>
    MoveParticlesOnPathView[] particles;
    /// <summary>
    /// Slot views in hierarchy order. Slot i shows heroData.equipmentIDs[i], so that collection
    /// needs at least this many entries, or UpdateEquipmentView throws.
    /// </summary>
    EquipmentView[] equipmentViews;

    /// <summary>
    /// First model root from GameStaticData. The hero model is loaded under it, and its active
    /// state follows this view.
    /// </summary>
    GameObject Game_modelRoot;

    /// <summary>
    /// Sorted snapshot that is rebuilt on every OnEnable. The target is found in it with IndexOf,
    /// so a target missing from the list hides both arrow buttons.
    /// </summary>
    List<ICollectData> heroList;

	/// <summary>
	/// Hooks all six buttons once for the life of the component and subscribes to two
	/// UserCollectData update types; OnDestroy removes the observer again.
	/// </summary>
	void Awake () {
        this.Game_modelRoot = Service.Get<GameStaticData>().GetHeroInfoModelRoot()[0];

        this.particles = this.GetComponentsInChildren<MoveParticlesOnPathView>(true);
        this.equipmentViews = this.GetComponentsInChildren<EquipmentView>(true);

        UIEventListener.Get(this.btn_next).onClick += this.Next;
        UIEventListener.Get(this.btn_previous).onClick += this.Previous;
        UIEventListener.Get(this.btn_selectHero).onClick += this.ShowHero;
        UIEventListener.Get(this.btn_details).onClick += ShowDetails;
        UIEventListener.Get(this.btn_equipmentLock).onClick += CommingSoon;
        UIEventListener.Get(this.btn_closeDetails).onClick += HideDetailsPanel;

        Service.Get<UserCollectData>().AddObserver(this, UpdateType.EQUIP_EQUIPMENT.GetHashCode());
        Service.Get<UserCollectData>().AddObserver(this, UpdateType.COLLECT_EQUIPMENT.GetHashCode());
    }

    protected override void Start()
    {
        base.Start();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        Service.Get<UserCollectData>().RemoveObserver(this);
    }

    void OnDisable()
    {
        // Hides the shared model root whenever this view goes inactive; OnEnable turns it back on.
        NGUITools.SetActive(this.Game_modelRoot, false);
    }

    void OnEnable()
    {
        NGUITools.SetActive(this.details.gameObject, false);
        
        NGUITools.SetActive(this.Game_modelRoot, true);

        // StartCoroutine runs Wait only up to its first yield. The signal therefore goes out a
        // frame later, after InitHeroList and UpdateData below have already run.
        StartCoroutine(this.Wait());
        // The list has to exist before UpdateData, because the button setup in UpdateData calls
        // NextHero and PreviousHero.
        this.InitHeroList();
        this.UpdateData();
    }

    IEnumerator Wait()
    {
        yield return null;
        Service.Get<SignalManager>().sendChangeEquipmentSelectHeroSignal.Dispatch(Service.Get<EquipmentDataManager>().GetTargetHero());
    }

    public void UpdateData()
    {
        // Skipped while the GameObject is inactive; OnEnable calls UpdateData again, so the view
        // still gets refreshed.
        if(NGUITools.GetActive(this.gameObject))
        {
            SetupNextAndPreviousButton();
            UpdateHeroAbilities();
            UpdateHeroName();
            UpdateEquipmentView();

            DelayUpdateModel();
        }
    }

    public void PlayEffect()
    {
        for (int i = 0; i < particles.Length; i++) {
            particles[i].PlaySample();
        }
    }

    void Next(GameObject o)
    {
        // A result of -1 means there is no other hero to move to, so nothing is dispatched.
        int nextheroID = this.NextHero();
        if(nextheroID != -1)
        {
            Service.Get<SignalManager>().sendChangeEquipmentSelectHeroSignal.Dispatch(nextheroID);
        }
    }

    void Previous(GameObject o)
    {
        int prevHeroID = this.PreviousHero();
        if(prevHeroID != -1)
        {
            Service.Get<SignalManager>().sendChangeEquipmentSelectHeroSignal.Dispatch(prevHeroID);
        }
    }

    void ShowHero(GameObject o)
    {
        Service.Get<SignalManager>().showEquipmentSelectHeroPopupSignal.Dispatch();
    }

    void ShowDetails(GameObject o)
    {
        // The model root stays hidden while the details panel is open; HideDetailsPanel shows it
        // again.
        NGUITools.SetActive(this.Game_modelRoot.gameObject, false);
        HeroCollectData heroData = Service.Get<UserCollectData>().GetHeroCollectData(Service.Get<EquipmentDataManager>().GetTargetHero());
        this.details.Show(Service.Get<EquipmentDataManager>().GetTargetHero());
    }

    void SetupNextAndPreviousButton()
    {
        NGUITools.SetActive(this.btn_next, this.NextHero() != -1);
        NGUITools.SetActive(this.btn_previous, this.PreviousHero() != -1);
    }

    void InitHeroList()
    {

        this.heroList = Service.Get<UserCollectData>().HeroList(new DungeonHeroGradeComparer(null, Purpose.SCENARIO_1));
    }

    void UpdateEquipmentView()
    {
        EquipmentDataManager dataManager = Service.Get<EquipmentDataManager>();
        HeroCollectData heroData = Service.Get<UserCollectData>().GetHeroCollectData(dataManager.GetTargetHero());

        for (int i = 0; i < this.equipmentViews.Length; i++)
        {
            int equipmentID = heroData.equipmentIDs[i];
            EquipmentCollectData equipmentData = Service.Get<UserCollectData>().GetEquipmentCollectData(equipmentID);
            this.equipmentViews[i].Show(equipmentData);

            // Turning the slot off and back on after Show fires its OnDisable and OnEnable again,
            // so any enable-time logic reruns with the new data.
            NGUITools.SetActiveSelf(this.equipmentViews[i].gameObject, false);
            NGUITools.SetActiveSelf(this.equipmentViews[i].gameObject, true);
        }
    }

    void UpdateHeroName()
    {
        EquipmentDataManager dataManager = Service.Get<EquipmentDataManager>();
        HeroCollectData heroData = Service.Get<UserCollectData>().GetHeroCollectData(dataManager.GetTargetHero());
        HeroData hd = heroData.GetHeroData();
        this.lb_name.text = Utils.GetHeroFullName(hd.HeroAdvanceStats);
        this.lb_lv.text = Utils.GetHeroLv(hd);
        this.lb_power.text = LocalizationText.POWER + ": " + Utils.GetPower(hd.GeTotalAbilities(), hd.GetAbilitiesWithEnchant(), hd.HeroAdvanceStats.HEROTYPE).ToString();
    }

    void UpdateHeroAbilities()
    {
        EquipmentDataManager dataManager = Service.Get<EquipmentDataManager>();
        HeroCollectData heroData = Service.Get<UserCollectData>().GetHeroCollectData(dataManager.GetTargetHero());
        HeroData hd = heroData.GetHeroData();
        EntityAbilities abilites = hd.GetAbilitiesWithEnchant();
        EntityAbilities bonusAbilities = hd.GetAbilitiesOfEquipments();

        // Equipment bonuses are cut to int before they are added to the enchanted base values.
        int ATK_Bonus = (int)(bonusAbilities.atkPW);
        int DEF_Bonus = (int)(bonusAbilities.defPW);
        int HP_Bonus = (int)(bonusAbilities.maxHp);
        int ATK_SPD_Bonus = (int)(bonusAbilities.atkSPD);
        // The move speed bonus is scaled by 10 before truncation. For example, 0.35 becomes
        // (int)3.5 = 3, and with a base of 2 the label reads 20 + 3 = 23.
        int MOV_SPD_Bonus = (int)(bonusAbilities.movSPD * 10);
        int CRIT_Bonus = (int)(bonusAbilities.criC);

        string string_bonus = "{0}[54cc0b](+{1})[-]";

        string ATK_Txt = (abilites.atkPW + ATK_Bonus).ToString();
        string DEF_Txt = (abilites.defPW + DEF_Bonus).ToString();
        string HP_Txt = (abilites.maxHp + HP_Bonus).ToString();
        // The attack speed bonus is truncated first and then scaled. A bonus of 0.5 becomes 0 and
        // adds nothing; a bonus of 1.5 becomes 1 and adds 10.
        string ATK_SPD_Txt = (abilites.atkSPD * 10 + ATK_SPD_Bonus * 10).ToString();
        string MOV_SPD_Txt = (abilites.movSPD * 10 + MOV_SPD_Bonus).ToString();
        string CRIT_RATE_Txt = (abilites.criC + CRIT_Bonus).ToString();

        this.lb_atk.text = ATK_Txt;
        this.lb_def.text = DEF_Txt;
        this.lb_hp.text = HP_Txt;
        this.lb_atkSpd.text = ATK_SPD_Txt;
        this.lb_movSPd.text = MOV_SPD_Txt;
        this.lb_critRate.text = CRIT_RATE_Txt + "%";
    }

    void DelayUpdateModel()
    {
        EquipmentDataManager dataManager = Service.Get<EquipmentDataManager>();
        HeroCollectData heroData = Service.Get<UserCollectData>().GetHeroCollectData(dataManager.GetTargetHero());
        Utils.LoadModelReview(heroData.GetHeroData(), this.modelRenderer.gameObject, this.Game_modelRoot, new ModelPreviewCollider(new Vector3(0, 1, 0), new Vector3(2, 2, 2)), 0.7f, false);
    }

    /// <summary>
    /// Wraps past the end: with three heroes and the target at index 2, i becomes -1 and the hero
    /// at index 0 is returned. The result is -1 if the target is not in the list or the list holds
    /// fewer than two heroes.
    /// </summary>
    int NextHero()
    {
        EquipmentDataManager dataManager = Service.Get<EquipmentDataManager>();
        HeroCollectData heroData = Service.Get<UserCollectData>().GetHeroCollectData(dataManager.GetTargetHero());
        int i = this.heroList.IndexOf(heroData);

        if(i != -1 && this.heroList.Count > 1)
        {
            if (i == this.heroList.Count - 1)
            {
                i = -1;
            }

            return this.heroList[i + 1].collectID;
        }
        return -1;
    }

    /// <summary>
    /// Wraps before the start: with three heroes and the target at index 0, i becomes 3 and the
    /// hero at index 2 is returned. The -1 cases are the same as in NextHero.
    /// </summary>
    int PreviousHero()
    {
        EquipmentDataManager dataManager = Service.Get<EquipmentDataManager>();
        HeroCollectData heroData = Service.Get<UserCollectData>().GetHeroCollectData(dataManager.GetTargetHero());
        int i = this.heroList.IndexOf(heroData);

        if (i != -1 && this.heroList.Count > 1)
        {
            if (i == 0)
            {
                i = this.heroList.Count;
            }

            return this.heroList[i - 1].collectID;
        }
        return -1;
    }

    void CommingSoon(GameObject o)
    {
        Service.Get<SignalManager>().showWarningPopupSignal.Dispatch(LocalizationText.COMMING_SOON);
    }

    /// <summary>
    /// Public close handler. The model root comes back only if this view is still active, so
    /// closing the panel on a hidden screen leaves the model off.
    /// </summary>
    public void HideDetailsPanel(GameObject o)
    {
        NGUITools.SetActiveSelf(this.details.gameObject, false);
        if(NGUITools.GetActive(this.gameObject))
        {
            NGUITools.SetActive(this.Game_modelRoot.gameObject, true);
        }
    }

    #region Observer

    public void UpdateObserver(UserCollectData subcriber, int type)
    {
        // Notifications that arrive while the view is inactive are dropped, since OnEnable
        // refreshes everything anyway. Active ones are queued under their update type instead of
        // redrawing at once.
        if(NGUITools.GetActive(this.gameObject))
        {
            Service.Get<NotifyObserverQueue>().AddQueue(type, delegate() {
                UpdateData();
            });
        }
    }
    #endregion
}
