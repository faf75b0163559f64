/*
 * Shows the details of one combinable scroll: its name, description, icon, gold cost and scroll
 * progress, plus the stats, skills and 3D model of the hero id that
 * InventoryTools.ScrollSummonMinHero returns for it. Show stores the scroll data and calls
 * UpdateData, which fills every widget. The summon button's sprite and the Summon handler use the
 * same two checks: gold against the configured requirement, and InventoryTools' answer on whether
 * enough scrolls are held. A summon that passes opens a confirm popup through a signal, and a
 * failing one shows a tooltip. Details swaps this popup for a hero preview whose callback reopens
 * it.
 */
using System.Collections.Generic;
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.globaldata;

public class ScrollSummonInfoPopup : BasePopup
{
    public UISprite sp_icon;
    public UILabel lb_scrollName;
    public UILabel lb_info;
    public UILabel lb_cost;
    public UILabel lb_name;
    public UILabel lb_atk;
    public UILabel lb_def;
    public UILabel lb_hp;
    public UILabel lb_atkspd;
    public UILabel lb_mobility;
    public UILabel lb_crit;
    public UISprite sp_star;

    public CustomProgressBar progressBar;
    public GameObject modelAnchor;

    public GameObject btn_notice;
    public GameObject btn_details;
    public GameObject btn_summon;
    public GameObject btn_close;

    public SelectHeroSkillView[] selectHeroSkillViews;

    /// <summary>
    /// Set by Show and read by every other method; UpdateData and the button handlers assume it is
    /// non-null.
    /// </summary>
    private CombineScrollCollectData combineScrollCollectData;

    /// <summary>
    /// First entry of the shared hero-info model root list; the preview model is parented here, and
    /// its visibility follows this popup's enable and disable.
    /// </summary>
    GameObject Game_modelRoot;

    protected override void Awake()
    {
        base.Awake();
        Game_modelRoot = Service.Get<GameStaticData>().GetHeroInfoModelRoot()[0];
        UIEventListener.Get(btn_close).onClick += Hide;
        UIEventListener.Get(btn_details).onClick += Details;
        UIEventListener.Get(btn_summon).onClick += Summon;
        UIEventListener.Get(btn_notice).onClick += Notice;
    }

    /// <summary>
    /// Hides the shared model root when the popup is disabled, and onEnable shows it again, so the
    /// preview model is not left visible behind other screens.
    /// </summary>
    protected override void OnDisable()
    {
        base.OnDisable();
        NGUITools.SetActiveSelf(Game_modelRoot, false);
    }

    protected override void onEnable()
    {
        base.onEnable();

        NGUITools.SetActiveSelf(Game_modelRoot, true);
    }

    public void Show(CombineScrollCollectData combineScrollCollectData)
    {
        NGUITools.SetActive(gameObject, true);
        this.combineScrollCollectData = combineScrollCollectData;
        UpdateData();
    }

    private void UpdateData()
    {
        // The preview hero is built from the scroll's hero id with constructor arguments 30 and 0;
        // every name, stat and skill shown below comes from this object.
        var heroData = new HeroData(InventoryTools.ScrollSummonMinHero(combineScrollCollectData.ID), 30, 0);
        lb_scrollName.text = Utils.GetScrollShortName(combineScrollCollectData.ID);
        lb_info.text = Utils.GetScrollDescription(combineScrollCollectData.ID);
        sp_icon.spriteName = Utils.GetScrollIcon(combineScrollCollectData.ID, sp_icon);
        // The cost and the progress bar maximum come from the requirement that
        // GetScrollSummonRequire returns, while the bar's current value is the held quantity, e.g.
        // 7 of 10.
        lb_cost.text = Utils.NumberFormat(GetScrollSummonRequire().requiredGold);
        progressBar.SetCurValue(combineScrollCollectData.quantity);
        progressBar.SetMaxValue(GetScrollSummonRequire().requiredScrolls);
        // Only the sprite changes here; the button still takes clicks, and Summon repeats the
        // check.
        btn_summon.GetComponent<UISprite>().spriteName = IsAvailableSummon() ? "btn_bg" : "btn_bg_disable";

        lb_name.text = Utils.GetHeroFullName(heroData);
        sp_star.spriteName = Utils.GetHeroStarSpriteName(heroData);
        sp_star.MakePixelPerfect();

        // SetAbilitiesText adds the two sets per stat, so each label shows the sum of the
        // equipment result and the enchant result.
        var minHeroAbilities = heroData.GetAbilitiesOfEquipments();
        var maxHeroAbilities = heroData.GetAbilitiesWithEnchant();
        SetAbilitiesText(lb_atk, maxHeroAbilities.atkPW, minHeroAbilities.atkPW);
        SetAbilitiesText(lb_def, maxHeroAbilities.defPW, minHeroAbilities.defPW);
        SetAbilitiesText(lb_hp, maxHeroAbilities.maxHp, minHeroAbilities.maxHp);
        // Attack and move speed are scaled by ten for display; move speed is also truncated before
        // the call, e.g. 3.47 becomes 34.
        SetAbilitiesText(lb_atkspd, maxHeroAbilities.atkSPD * 10, minHeroAbilities.atkSPD * 10);
        SetAbilitiesText(lb_mobility, (int)(maxHeroAbilities.movSPD * 10), (int)(minHeroAbilities.movSPD * 10));
        // Only the crit label gets a suffix, giving text such as 15%.
        SetAbilitiesText(lb_crit, maxHeroAbilities.criC, minHeroAbilities.criC, "%");

        // The four skill views are filled in fixed order: primary, active, passive, then support,
        // which gets the hero id in place of a level.
        selectHeroSkillViews[0].Show(heroData.HeroPrimarySkill3, heroData.PrimarySkillLevel);
        selectHeroSkillViews[1].Show(heroData.HeroActiveSkill, heroData.ActiveSkillLevel);
        selectHeroSkillViews[2].Show(heroData.HeroPassiveSkill, heroData.PassiveSkillLevel);
        selectHeroSkillViews[3].Show(heroData.HeroSupportSkillData, heroData.heroID);

        Utils.LoadModelReview(heroData, modelAnchor, Game_modelRoot, new ModelPreviewCollider(), 0.7f);
    }

    /// <summary>
    /// Adds the two values, truncates the sum to an int and puts the bonus color tag in front, e.g.
    /// 120.0 and 35.6 give the color tag followed by 155.
    /// </summary>
    private void SetAbilitiesText(UILabel label, double value, double addvalue, string extra = "")
    {
        string abilityextraformat = "(+{0})";
        string bonusColor = ScriptableObjectData.textColorTools.bonusStatsColor.GetColor();
        label.text = "[" + bonusColor + "]" + ((int)(value + addvalue)).ToString() + extra;
    }

    private void Summon(GameObject o)
    {
        if (IsAvailableSummon())
        {
            Service.Get<SignalManager>().showScrollSummonConfirmPopupSignal.Dispatch(combineScrollCollectData);
        }
        else
        {

            string content = string.Empty;
            Vector3 p = new Vector3(20, 30);
            // The gold message takes precedence: if gold and scrolls are both short, only the gold
            // message appears, at offset (20, 30).
            if (!IsEnoughGold())
            {
                content = LocalizationText.DONT_HAVE_ENOUGH_GOLD;
            }
            else
            {
                content = LocalizationText.DONT_HAVE_ENOUGH_SCROLL;
            }

            Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(content, p));
        }
    }

    private bool IsAvailableSummon()
    {
        return IsEnoughGold() && IsEnoughScroll();
    }

    private bool IsEnoughScroll()
    {
        return InventoryTools.ScrollAvailableSummon(combineScrollCollectData);
    }

    private bool IsEnoughGold()
    {
        return Service.Get<UserData>().gold >= GetScrollSummonRequire().requiredGold;
    }

    /// <summary>
    /// The requirement is looked up afresh on each call, keyed by the value from
    /// CombineScrollMinGrade.
    /// </summary>
    private ScrollSummoningRequire GetScrollSummonRequire()
    {
        var heroID = InventoryTools.CombineScrollMinGrade(combineScrollCollectData);
        return Service.Get<ConfigManager>().GetScrollSummoningConfig().GetScrollSummoningRequire(heroID);
    }

    private void Hide(GameObject o)
    {
        Hide();
    }

    private void Notice(GameObject o)
    {
        Service.Get<SignalManager>().showScrollPlacePopupSignal.Dispatch(combineScrollCollectData.ID);
    }

    /// <summary>
    /// Hides this popup, then opens the hero preview with an empty collect list. The callback, when
    /// run, calls Show with the same scroll data, which refreshes every widget through UpdateData.
    /// </summary>
    private void Details(GameObject o)
    {
        Hide(o);
        var deletegate = new EventDelegate(() =>
        {
            Show(combineScrollCollectData);
        });

        Service.Get<SignalManager>().showHeroPreviewInBookPopupSignal.Dispatch(new List<ICollectData>(), InventoryTools.ScrollSummonMinHero(combineScrollCollectData.ID), deletegate);
    }

    /// <summary>
    /// These three handlers each dispatch a skill-info request of their own type for the scroll's
    /// hero, anchored to the clicked object, with the fixed arguments 0 and true.
    /// </summary>
    private void ShowActiveSkillnfo(GameObject o)
    {
        PopupTools.DispatchShowSkillInfo(SKillBaseInfoType.ACTIVE, InventoryTools.ScrollSummonMinHero(combineScrollCollectData.ID), o,0,true);
    }

    private void ShowPassiveSkillInfo(GameObject o)
    {
        PopupTools.DispatchShowSkillInfo(SKillBaseInfoType.PASSIVE, InventoryTools.ScrollSummonMinHero(combineScrollCollectData.ID), o,0,true);
    }

    private void ShowSupportedSkillInfo(GameObject o)
    {
        PopupTools.DispatchShowSkillInfo(SKillBaseInfoType.SUPPORT, InventoryTools.ScrollSummonMinHero(combineScrollCollectData.ID), o,0,true);
    }

}
