/*
 * Hero card in the team-formation inventory that can refuse taps on heroes not allowed on the
 * current team. GetTeamFormationType maps the team ID in GameStaticData.showTeamFormationParameter
 * to a formation type. OnShow uses that type to set canAddToTeam for mining-attack and crusade
 * teams. canAddToTeam gates both OnClickObj and IsCanClick, and Overlay adds the matching warning
 * overlay for the same two types.
 */
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.dataManager;
using rot.dataManager.offlineMode;
using rot.main.datamanager;
using rot.net;
using System.Collections.Generic;
using UnityEngine;

public class TeamFormationInventoryItemView : BaseInventoryItemView
{

    public UILabel enchant;

    public UISprite bg_quality;

    public UISprite icon;

    public UISprite icon_support;

    public UISprite inUse;

    public UISprite icon_top;

    public UILabel lv;

    public UILabel name;

    public UISprite star;

    public GameObject overLay;

    public UILabel lb_warning;

    TeamFormationType teamFormationType;
    AbstractInventoryView abstractInventoryView;
    /// <summary>
    /// Starts true; only the mining-attack and crusade checks change it, and other formation types
    /// leave it as it was.
    /// </summary>
    bool canAddToTeam = true;

    protected override void Awake()
    {
        base.Awake();
        gameObject.AddComponent<UIDragScrollView>();
    }

    void Start()
    {
        // The parent inventory is found once; the info action passes its collectdata to the hero
        // popup.
        abstractInventoryView = NGUITools.FindInParents<AbstractInventoryView>(gameObject);
    }

    protected override void OnShow(ICollectData collectData)
    {
        // Unlike the normal inventory, the in-use marker is switched on here before ShowCard fills
        // the widgets.
        NGUITools.SetActive(enchant.gameObject, true);
        NGUITools.SetActive(bg_quality.gameObject, true);
        NGUITools.SetActive(icon.gameObject, true);
        NGUITools.SetActive(icon_support.gameObject, true);
        NGUITools.SetActive(inUse.gameObject, true);
        NGUITools.SetActive(icon_top.gameObject, true);
        NGUITools.SetActive(lv.gameObject, true);
        NGUITools.SetActive(name.gameObject, true);
        NGUITools.SetActive(star.gameObject, true);
        InventoryTools.ShowCard(collectData as HeroCollectData, GetTeamID()
            , lv
            , name
            , enchant
            , icon
            , bg_quality
            , icon_support
            , inUse
            , icon_top
            , star);

        teamFormationType = GetTeamFormationType();
        switch (teamFormationType)
        {
            case TeamFormationType.MINING_ATTACK:
                ShowInMiningAttack();
                break;
            case TeamFormationType.CRUSADE:
                ShowInCrusade();
                break;
        }
    }

    private void ShowInMiningAttack()
    {
        // Only cave 0's plunder data is checked, and a hero it reports as defeated cannot be
        // added.
        GoldCavePlunder goldCavePlundern = Service.Get<OfflineModeDataManager>().GetCaveInfo(0) as GoldCavePlunder;
        bool isDefeated = goldCavePlundern.IsDefeated(collectData.collectID);
        canAddToTeam = !isDefeated;
    }


    private void ShowInCrusade()
    {
        int[] deadHeroes = Service.Get<CrusadeData>().deadHeroes;
        bool isDefeated = false;
        // Linear scan of the crusade's dead heroes; for example, with deadHeroes {5, 12} and
        // collectID 12, isDefeated becomes true and canAddToTeam becomes false.
        for (int i = 0; i < deadHeroes.Length; i++)
        {
            if (collectData.collectID == deadHeroes[i])
            {
                isDefeated = true;
                break;
            }
        }
        canAddToTeam = !isDefeated;
    }


    protected override void OnClickObj(GameObject obj)
    {
        // A blocked hero gets no tooltip at all.
        if (canAddToTeam)
        {
            EventDelegate eventSellEquipment = new EventDelegate(delegate ()
            {
                Service.Get<SignalManager>().saveInventoryScrollPointSignal.Dispatch(true);
                Service.Get<SignalManager>().showHeroInfoPopupSignal.Dispatch(abstractInventoryView.collectdata, collectData as HeroCollectData);
            });
            EventDelegate eventSelectCard = new EventDelegate(delegate ()
            {
                Service.Get<ModifyTeamCacheData>().OnSelectInventoryCard(gameObject);
            });
            Service.Get<SignalManager>().showInventoryCardTooltipSignal.Dispatch(new ShowInventoryCardTooltipParameter(this.gameObject, eventSelectCard, eventSellEquipment));
        }
    }

    protected Purpose GetTeamID()
    {
        return Service.Get<GameStaticData>().showTeamFormationParameter.teamID;
    }

    /// <summary>
    /// Arena attack and defence map to ARENA, MINING_1 to MINING_4 map to MINING_DEFENSE, and
    /// CRUSADE maps to CRUSADE. Any other team ID falls to MINING_ATTACK, so it gets the
    /// cave-defeat check.
    /// </summary>
    private TeamFormationType GetTeamFormationType()
    {
        ShowTeamFormationParameter p = Service.Get<GameStaticData>().showTeamFormationParameter;
        switch (p.teamID)
        {
            case Purpose.ARENA_DEFENSE:
            case Purpose.ARENA_ATTACK:
                return TeamFormationType.ARENA;
            case Purpose.MINING_1:
            case Purpose.MINING_2:
            case Purpose.MINING_3:
            case Purpose.MINING_4:
                return TeamFormationType.MINING_DEFENSE;
            case Purpose.CRUSADE:
                return TeamFormationType.CRUSADE;
            default:
                return TeamFormationType.MINING_ATTACK;
        }
    }

    public override bool IsCanClick()
    {
        return canAddToTeam;
    }

    /// <summary>
    /// Works out the type again from the current parameter instead of using the cached field. Every
    /// type except mining attack and crusade gets an empty overlay list.
    /// </summary>
    protected override System.Collections.Generic.List<rot.main.inventoryOverlay.IOverlay> Overlay()
    {
        TeamFormationType t = GetTeamFormationType();
        switch (t)
        {
            case TeamFormationType.MINING_ATTACK:return MiningOverlay();
            case TeamFormationType.CRUSADE:return CrusadeOverlay();
        }
        return new System.Collections.Generic.List<rot.main.inventoryOverlay.IOverlay>();
    }

    System.Collections.Generic.List<rot.main.inventoryOverlay.IOverlay> MiningOverlay()
    {
        return new System.Collections.Generic.List<rot.main.inventoryOverlay.IOverlay>()
        {
            new rot.main.inventoryOverlay.MiningAllowedOverlay(collectData, overLay, lb_warning),
        };
    }

    System.Collections.Generic.List<rot.main.inventoryOverlay.IOverlay> CrusadeOverlay()
    {
        return new System.Collections.Generic.List<rot.main.inventoryOverlay.IOverlay>()
        {
            new rot.main.inventoryOverlay.CrusadeAllowedOverlay(collectData, overLay, lb_warning),
        };
    }
}
