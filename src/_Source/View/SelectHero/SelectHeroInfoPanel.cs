/*
 * Shows one candidate leader hero in the tutorial leader choice and lets the player browse and
 * pick. Show takes an index into the leaderHeroSixGrade config list, stores that hero id in
 * currentHero, and fills the texts, role, quality, icon, the four skill views and the class view.
 * Next and Previous turn currentHero back into an index and dispatch selectHeroZoomIn with the
 * neighbouring index, wrapping at both ends. Selecting opens the change-name popup. Once the name
 * changes, the mediator calls SendSelectLeader, which maps the chosen position into
 * tutorialLeaderHeroes and reports the tutorial step.
 */
using System;
using UnityEngine;
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using rot.main.datamanager;

public class SelectHeroInfoPanel : strange.extensions.mediation.impl.View
{
    public UILabel lb_name;
    public UILabel lb_role;
    public UILabel lb_heroDesc;
    public UILabel lb_heroDesc2;
    public UISprite sp_role;
    public UISprite bg_quality;
    public UISprite sp_icon;

    public GameObject btn_close;
    public GameObject btn_select;
    public GameObject btn_next;
    public GameObject btn_previous;

    public HeroClassView classView;
    public MediaPlayerCtrl mediaPlayerCtrl;
	
    /// <summary>
    /// Found in Awake, inactive children included; Show fills them by index, so the child order
    /// must be primary, active, passive, support.
    /// </summary>
    SelectHeroSkillView[] selectHeroSkillView;

    /// <summary>
    /// Stays -1 until Show runs, and SelectHero does nothing while it is -1.
    /// </summary>
    public int currentHero = -1;

    private const int HERO_SKILL_LEVEL = 5;

    private void Awake()
    {
        selectHeroSkillView = transform.GetComponentsInChildren<SelectHeroSkillView>(true);
        UIEventListener.Get(btn_close).onClick += Close;
        UIEventListener.Get(btn_select).onClick += SelectHero;
        UIEventListener.Get(btn_next).onClick += Next;
        UIEventListener.Get(btn_previous).onClick += Previous;
    }

    public void Show(int index)
    {
        NGUITools.SetActive(gameObject, true);
        SoundManager.Get().PlaySfx(UISfx.SHOW_POPUP);

        int heroid = Service.Get<ConfigManager>().GetConstantConfig().leaderHeroSixGrade[index];
        currentHero = heroid;
        var _config = Service.Get<ConfigManager>().GetHeroConfig();
        HeroAdvanceStats heroAdvanceStats = _config.FindHeroAdvanceStats(heroid);
        ActiveSkillStats activeSkillStat = _config.FindActiveSkill(heroid);
        PassiveSkill2Stats passiveSkillStat = _config.FindPassiveSkill(heroid);
        SupportSkillData heroSupport = _config.FindSupportSkillData(heroAdvanceStats.subClass);
        PrimarySkillStats primarySkill = _config.FindPrimarySkill(heroid, 3);

        lb_name.text = Utils.GetHeroFullName(heroAdvanceStats);
        lb_role.text = Utils.GetHeroRole(heroAdvanceStats);
        sp_role.spriteName = Utils.GetSupportSpriteName(heroAdvanceStats.HEROTYPE);

        selectHeroSkillView[0].Show(primarySkill, 1);
        selectHeroSkillView[1].Show(activeSkillStat, 1);
        selectHeroSkillView[2].Show(passiveSkillStat, 1);
        selectHeroSkillView[3].Show(heroSupport, heroid);

        bg_quality.spriteName = Utils.GetHeroQualityBg(heroAdvanceStats.grade);
        sp_icon.spriteName = Utils.GetHeroIcon(heroAdvanceStats, sp_icon);
        lb_name.text = Utils.GetHeroFullName(heroAdvanceStats);
        // Both description keys are built from data: index 2 gives TUT_LEADER_2, and the hero
        // type's name in upper case gives ROLE_<TYPE>_DESC.
        lb_heroDesc.text = Localization.Get("TUT_LEADER_" + index);
        lb_heroDesc2.text = Localization.Get("ROLE_" + heroAdvanceStats.HEROTYPE.ToString().ToUpper() + "_DESC");

        // re-calculated height
        sp_role.keepAspectRatio = UIWidget.AspectRatioSource.Free;
        // The native size is taken with the aspect ratio free. The ratio is then locked to height
        // and the height set to 77, so the width follows the sprite's proportions.
        sp_role.MakePixelPerfect();
        sp_role.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
        sp_role.height = 77;

        classView.Show(new HeroData(heroid, 1, 0));

        // Called last, so every sprite name set above is already in place.
        Utils.CheckAndLoadAllAtlasInObject(gameObject);
    }

    void Close(GameObject o)
    {
        NGUITools.SetActive(gameObject, false);
        SoundManager.Get().PlaySfx(UISfx.HIDE_POPUP);
        Service.Get<SignalManager>().selectHeroZoomOut.Dispatch();
    }

    void ShowInfo(GameObject o)
    {
        // Reads the index from the clicked object's name, so the name must be an integer string or
        // int.Parse throws.
        int index = int.Parse(o.name);
        Service.Get<SignalManager>().selectHeroZoomIn.Dispatch(index);
    }

    void SelectHero(GameObject o)
    {
        if (currentHero != -1)
        {
            Service.Get<SignalManager>().showChangeNamePopupSignal.Dispatch();
        }
    }

    /// <summary>
    /// Reads leaderHeroSixGrade and tutorialLeaderHeroes as parallel lists: the hero shown at
    /// position i is sent as the entry at position i of the second list.
    /// </summary>
    public void SendSelectLeader()
    {
        int index = Service.Get<ConfigManager>().GetConstantConfig().leaderHeroSixGrade.IndexOf(currentHero);
        int heroId = Service.Get<ConfigManager>().GetConstantConfig().tutorialLeaderHeroes[index];
        Service.Get<SignalManager>().sendTutorialSelectLeaderSignal.Dispatch(heroId);
        Service.Get<SignalManager>().sendTutorialUpdateProgress.Dispatch(TutorialManager.STEP_SELECT_LEADER);
    }

    void Next(GameObject o)
    {
        int next = 0;
        int index = Service.Get<ConfigManager>().GetConstantConfig().leaderHeroSixGrade.IndexOf(currentHero);

        // Wraps forward: with 4 candidates, index 3 goes to 0. A hero missing from the list gives
        // IndexOf -1, which also leads to 0.
        if (index == Service.Get<ConfigManager>().GetConstantConfig().leaderHeroSixGrade.Count - 1)
        {
            next = 0;
        }
        else
        {
            next = index + 1;
        }

        Service.Get<SignalManager>().selectHeroZoomIn.Dispatch(next);
    }

    void Previous(GameObject o)
    {
        int prev = 0;
        int index = Service.Get<ConfigManager>().GetConstantConfig().leaderHeroSixGrade.IndexOf(currentHero);

        // Wraps backward: index 0 goes to the last index, e.g. 3 with 4 candidates.
        if (index == 0)
        {
            prev = Service.Get<ConfigManager>().GetConstantConfig().leaderHeroSixGrade.Count - 1;
        }
        else
        {
            prev = index - 1;
        }

        Service.Get<SignalManager>().selectHeroZoomIn.Dispatch(prev);
    }
}
