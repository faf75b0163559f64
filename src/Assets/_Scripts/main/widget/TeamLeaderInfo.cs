/*
 * Shows the team leader's combined attack, defence and HP plus three skills, with a toggle between
 * a simple panel and an advanced details container. Awake wires both toggle buttons and creates
 * the container inside wg_advance, so it must run before Show or UpdateData. Show(true) selects
 * the simple panel, Show(false) the advanced one, and both report the choice through onChange.
 */
using System;
using rot.main.datamanager;
using UnityEngine;

public class TeamLeaderInfo : MonoBehaviour
{
    public UILabel atk;
    public UILabel def;
    public UILabel hp;
    public SelectHeroSkillView[] skillViews;
    public GameObject wg_simple;
    public UIWidget wg_advance;
    public GameObject btn_showAdvance;
    public GameObject btn_showSimple;

    /// <summary>
    /// Starts as an empty lambda so Show can call it without a null check; setting it to null makes
    /// Show throw.
    /// </summary>
    public Action<bool> onChange = (b) => { };

    private HeroDetailsContainer detailsContainer;

    void Awake()
    {
        UIEventListener.Get(btn_showAdvance).onClick += ShowAdvance;
        UIEventListener.Get(btn_showSimple).onClick += ShowSimple;
        detailsContainer = Utils.InstantiateHeroDetailsContainer(wg_advance);
    }

    public void Show(bool isSimple)
    {
        NGUITools.SetActiveSelf(wg_simple, isSimple);
        NGUITools.SetActiveSelf(btn_showAdvance, isSimple);
        NGUITools.SetActiveSelf(btn_showSimple, !isSimple);

        if (!isSimple)
            detailsContainer.Show();
        else
            detailsContainer.Hide();

        onChange(isSimple);
    }

    public void UpdateData(DungeonTeamDataManager dungeonTeamDataManager)
    {
        EntityAbilities bonusSupportAbilities = new EntityAbilities();
        // Member 0 is treated as the leader.
        var leader = dungeonTeamDataManager.GetMemberData(0);
        var leaderAbilities = dungeonTeamDataManager.GetMemberData(0).GeTotalAbilities();
        var supportAbilities = dungeonTeamDataManager.GetMemberSupport();

        // Starting from an empty EntityAbilities, the leader's abilities are merged in first and
        // the support abilities second; the labels read the merged result.
        bonusSupportAbilities = Utils.TransferData(new TransferDataWithMerge(leaderAbilities, bonusSupportAbilities));
        bonusSupportAbilities = Utils.TransferData(new TransferDataWithMerge(supportAbilities, bonusSupportAbilities));

        string tab = ScriptableObjectData.textColorTools.bonusStatsColor.GetColor();

        // Values are cast to int, so 120.9 shows as 120, behind an NGUI colour tag from
        // bonusStatsColor.
        atk.text = "[" + tab  + "]" + ((int)bonusSupportAbilities.atkPW).ToString();
        def.text = "[" + tab  + "]" + ((int)bonusSupportAbilities.defPW).ToString();
        hp.text = "[" + tab  + "]" + ((int)bonusSupportAbilities.maxHp).ToString();

        detailsContainer.Init(leader, supportAbilities, wg_advance);
        // skillViews needs at least three entries: primary, active and passive skill in that
        // order.
        skillViews[0].Show(leader.HeroPrimarySkill3, leader.PrimarySkillLevel);
        skillViews[1].Show(leader.HeroActiveSkill, leader.ActiveSkillLevel);
        skillViews[2].Show(leader.HeroPassiveSkill, leader.PassiveSkillLevel);
    }

    private void SetBonusValue(UILabel label, double value, double bonus)
    {
        string tab = ScriptableObjectData.textColorTools.bonusStatsColor.GetColor();

        // Value 120.7 with bonus 15.2 gives "120([colour]15[-])", where [-] closes the colour.
        string formatString = string.Format("{0}([" + tab  + "]{1}[-])", (int)value, (int)bonus);

        label.text = formatString;
    }

    void ShowSimple(GameObject o)
    {
        Show(true);
    }

    void ShowAdvance(GameObject o)
    {
        Show(false);
    }
}
