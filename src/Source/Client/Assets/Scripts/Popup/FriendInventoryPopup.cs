/*
 * Shows a visited user's heroes. Show opens the popup, dispatches a listing of that user's heroes
 * into the child inventory view, and displays the first hero of the visited team. ShowHero fills
 * the name, stars, stats, equipment, skills and 3D model for any collect id, and the mediator's
 * hero-change signal also calls it. All hero data comes from GameStaticData.visitUserParameter,
 * which must be set before Show. Awake requests the background texture, and the shared model root
 * is hidden on disable.
 */
using UnityEngine;

using drataTo.Utils.Core;
using rot.main.view;
using rot.net;
using rot.main.datamanager;
using rot.main.view.utils;

public class FriendInventoryPopup : BasePopup
{
    public UILabel lb_name;
    public UILabel lb_atk;
    public UILabel lb_def;
    public UILabel lb_hp;
    public UILabel lb_atkSpd;
    public UILabel lb_mobility;
    public UILabel lb_crit;

    public UILabel lb_count;
    public UILabel lb_role;

    public UISprite sp_role;
    public UISprite sp_star;

    public GameObject btn_back;
    
    public HeroClassView heroClassView;

    public SelectHeroSkillView[] selectHeroSkillViews;

    public ModelRenderer model_renderer;
    public GameObject equipmentCommingSoon;

    public UITexture bg;

    private HeroInfoEquipmentView[] heroInfoEquipmentViews;
    
    private HeroData heroData;
    
    private AbstractInventoryView inventoryView;
    
    /// <summary>
    /// First hero-info model root from GameStaticData; the model preview loads into it, and it is
    /// hidden whenever this popup is disabled.
    /// </summary>
    private GameObject Game_modelRoot;

    private MoveParticlesOnPathView[] moveParticlesOnPathViews;
    
    protected override void Awake()
    {
        base.Awake();
        heroInfoEquipmentViews = GetComponentsInChildren <HeroInfoEquipmentView>();
        inventoryView = GetComponentInChildren <AbstractInventoryView>();
        moveParticlesOnPathViews = GetComponentsInChildren <MoveParticlesOnPathView>(true);

        RotTextureTools.OnGetTextureSuccess onSuccess = (texture) =>
        {
            bg.mainTexture = texture;
        };

        Service.Get <RotTextureTools>().GetTexture(RotTextureTools.BG_HERO_AND_ITEM, onSuccess);

        Game_modelRoot = Service.Get <GameStaticData>().GetHeroInfoModelRoot()[0];
        UIEventListener.Get(btn_back).onClick += Back;
        UIEventListener.Get(equipmentCommingSoon).onClick += CommingSoon;
    }

    protected override void onEnable()
    {
        base.onEnable();
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        NGUITools.SetActive(Game_modelRoot, false);
    }


    

    public void Show()
    {
        NGUITools.SetActive(gameObject, true);
        VisitUserParameter param = Service.Get <GameStaticData>().visitUserParameter;
        // The list is sorted with a comparer built from the visited user's team and team id.
        Service.Get <SignalManager>().showInventoryPopupSignal.Dispatch(new ShowInventoryParameter(inventoryView, CollectType.HERO,
            InventoryType.FRIEND_INVENTORY, null, new DungeonHeroGradeComparer (param.userTeam, param.teamID)));
        int collectID = FindFirstHero();
        ShowHero(collectID);
    }


    public void ShowHero(int collectID)
    {
        HeroCollectData collectData = Service.Get <GameStaticData>().visitUserParameter.userCollectData.GetHeroCollectData(collectID);
        heroData = collectData.GetHeroData();
        // The label reads the LV text, the level, then the hero's full name wrapped in an NGUI
        // color tag.
        lb_name.text = LocalizationText.LV + " " + collectData.lv + " [FA903B]" + Utils.GetHeroFullName (heroData) + "[-]";
        sp_star.spriteName = Utils.GetHeroStarSpriteName(heroData);
        sp_star.MakePixelPerfect();
        UpdateHeroAbilities();
        UpdateEquipmentView();
        UpdateSkillIcon();
        // The model loads into the shared model root before the path particle effects replay.
        Utils.LoadModelReview(heroData, model_renderer.gameObject, Game_modelRoot, new ModelPreviewCollider(), 0.85f);

        PlayEffect();
    }

    private void PlayEffect()
    {
        for (int i = 0; i < moveParticlesOnPathViews.Length; i++)
        {
            moveParticlesOnPathViews[i].PlaySample();
        }
    }

    private void UpdateEquipmentView()
    {
        HeroCollectData collectData = Service.Get <GameStaticData>().visitUserParameter.userCollectData.GetHeroCollectData(heroData.collectID);
        for (int i = 0; i < heroInfoEquipmentViews.Length; i++)
        {
            // Each equipment view reads the hero's equipment id at the index of its slot enum
            // value, then looks that id up in the visited user's collection.
            int equipmentID = collectData.equipmentIDs[(int)heroInfoEquipmentViews[i].slot];
            EquipmentCollectData equipCollect = Service.Get <GameStaticData>().visitUserParameter.userCollectData.GetEquipmentCollectData(equipmentID);
            heroInfoEquipmentViews[i].Show(equipCollect);
        }
    }

    private void UpdateHeroAbilities()
    {
        // Re-reads the hero from the collection by collect id; this local heroData hides the
        // field.
        HeroCollectData collectData = Service.Get <GameStaticData>().visitUserParameter.userCollectData.GetHeroCollectData(this.heroData.collectID);
        HeroData heroData = collectData.GetHeroData();

        // Shown values are the enchanted totals; an equipment bonus adds a "(+n)" suffix only when
        // it is positive.
        EntityAbilities myAbility = heroData.GetAbilitiesWithEnchant();

        EntityAbilities myIncreaseAbility = heroData.GetAbilitiesOfEquipments();

        int atk = (int)myIncreaseAbility.atkPW;
        int def = (int)myIncreaseAbility.defPW;
        int hp = (int)myIncreaseAbility.maxHp;
        int atkSpd = (int)myIncreaseAbility.atkSPD;
        // Movement is scaled by 10 before truncation and attack speed after it: a movSPD bonus of
        // 0.25 gives 2, while an atkSPD bonus of 0.5 truncates to 0 and shows no suffix.
        int mov = (int)(myIncreaseAbility.movSPD * 10);
        int crit = (int)myIncreaseAbility.criC;

        string orangeColor = "{0}[54cc0b](+{1})[-]";

        // Attack 120 with an equipment bonus of 30 reads "120[54cc0b](+30)[-]"; with no bonus it
        // reads just "120".
        string atkText = atk > 0 ? string.Format(orangeColor, myAbility.atkPW, atk) : myAbility.atkPW.ToString();

        string defText = def > 0 ? string.Format(orangeColor, myAbility.defPW, def) : myAbility.defPW.ToString();

        string hpText = hp > 0 ? string.Format(orangeColor, myAbility.maxHp, hp) : myAbility.maxHp.ToString();

        string atkspdText = atkSpd > 0 ? string.Format(orangeColor, myAbility.atkSPD * 10, atkSpd * 10) : (myAbility.atkSPD * 10).ToString();

        string movText = mov > 0 ? string.Format(orangeColor, myAbility.movSPD * 10, mov) : (myAbility.movSPD * 10).ToString();

        // Critical chance always ends in "%", placed after the bonus suffix when there is one.
        string critText = crit > 0 ? string.Format(orangeColor, myAbility.criC, crit) + "%" : myAbility.criC.ToString() + "%";
        
        lb_atk.text = atkText;
        lb_def.text = defText;
        lb_hp.text = hpText;
        lb_atkSpd.text = atkspdText;
        lb_mobility.text = movText;
        lb_crit.text = critText;
    }

    private void UpdateSkillIcon()
    { 
        lb_role.text = Utils.GetHeroRole(heroData.HeroAdvanceStats);
        sp_role.spriteName = Utils.GetSupportSpriteName(heroData);
        sp_role.MakePixelPerfect();
        // Sizes the role icon to its native pixels, then fixes the height at 90 and lets the width
        // follow the aspect ratio.
        sp_role.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;

        sp_role.height = 90;

        heroClassView.Show(heroData);
        // The four skill views are filled in a fixed order: primary, active, passive, then
        // support, which takes the hero id instead of a skill level.
        selectHeroSkillViews[0].Show(heroData.HeroPrimarySkill3, heroData.PrimarySkillLevel);
        selectHeroSkillViews[1].Show(heroData.HeroActiveSkill, heroData.ActiveSkillLevel);
        selectHeroSkillViews[2].Show(heroData.HeroPassiveSkill, heroData.PassiveSkillLevel);
        selectHeroSkillViews[3].Show(heroData.HeroSupportSkillData, heroData.heroID);
    }

    private int FindFirstHero()
    {
        VisitUserParameter param = Service.Get <GameStaticData>().visitUserParameter;
        UserTeam team = param.userTeam;
        TeamData teamData = team.GetTeamData(param.teamID);
        // The first hero shown is the first entry of the visited user's selected team.
        return teamData.team[0];
    }

    void Back(GameObject o)
    {
        BackPopup(null);
    }

    void ShowActiveSkill(GameObject o)
    {
        PopupTools.DispatchShowSkillInfo(SKillBaseInfoType.ACTIVE, heroData.heroID, o, 0, true);
    }

    void ShowPassiveSkill(GameObject o)
    {
        PopupTools.DispatchShowSkillInfo(SKillBaseInfoType.PASSIVE, heroData.heroID, o, 0, true);
    }

    void ShowSupportSkill(GameObject o)
    {
        PopupTools.DispatchShowSkillInfo(SKillBaseInfoType.SUPPORT, heroData.heroID, o, 0, true);
    }

    void CommingSoon(GameObject o)
    {
        Service.Get <SignalManager>().showWarningPopupSignal.Dispatch(LocalizationText.COMMING_SOON);
    }
}
