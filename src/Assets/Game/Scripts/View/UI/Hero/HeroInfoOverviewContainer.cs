/*
 * Fills the overview tab of hero info: total stats, level and progress, enchant level and four
 * skill slots, plus optional buttons that step the enchant level. Init anchors the container to a
 * widget and draws it. Plus and Minus change the hero's enchant level and redraw. Their buttons
 * show only when Init allowed changes.
 */
using UnityEngine;
using drataTo.Utils.Core;

public class HeroInfoOverviewContainer : MonoBehaviour {

    public UILabel lb_enchant;
	public UILabel lb_level;
	public UILabel lv_progress;
	public UILabel lb_atk;
	public UILabel lb_def;
    public UILabel lb_hp;
	public UILabel lb_atkSpeed;
	public UILabel lb_mobility;
	public UILabel lb_critRate;
	public UIProgressBar progressBar;
    public SelectHeroSkillView[] skillViews;

    public GameObject btn_minus;
    public GameObject btn_plus;

    HeroData heroData;

    void Awake() {
        UIEventListener.Get(btn_minus).onClick += Minus;
        UIEventListener.Get(btn_plus).onClick += Plus;
    }

    public void Init(HeroData heroData, UIWidget anchor, bool canModify) {
        var rectTransform = transform.GetComponent<UIWidget>();
        // Zero offsets on every side make this widget match the anchor's rectangle.
        rectTransform.SetAnchor(anchor.gameObject, 0, 0, 0, 0);
        ShowStats(heroData, canModify);
    }

    void ShowStats(HeroData heroData, bool canModify) {
        this.heroData = heroData;
    	var equipmentAbilities = heroData.GetAbilitiesOfEquipments();
        var totalAbilities = heroData.GetAbilitiesWithEnchant();
    	SetAbilitiesText(lb_atk, totalAbilities.atkPW, equipmentAbilities.atkPW);
    	SetAbilitiesText(lb_def, totalAbilities.defPW, equipmentAbilities.defPW);
    	SetAbilitiesText(lb_hp, totalAbilities.maxHp, equipmentAbilities.maxHp);
    	// Attack speed and mobility are shown times ten. Mobility is cut to an int before the sum,
    	// so 1.25 becomes 12.
    	SetAbilitiesText(lb_atkSpeed, totalAbilities.atkSPD * 10, equipmentAbilities.atkSPD * 10);
    	SetAbilitiesText(lb_mobility, (int)(totalAbilities.movSPD * 10) , (int)(equipmentAbilities.movSPD * 10));
    	SetAbilitiesText(lb_critRate, totalAbilities.criC, equipmentAbilities.criC, "%");
    	int oldexp = 0;
		// GetLevel returns the level and fills oldexp, which is used as a percent: 45 gives the
		// label (45%) and a bar value of 0.45.
		int level = heroData.GetLevel(ref oldexp);
		lb_level.text = LocalizationText.LV.ToUpper() + level;
        lv_progress.text = "(" + oldexp + "%)";
		lb_enchant.text = LocalizationText.UPGRADE_LEVEL_1 + " +" + heroData.enchantLv;
		progressBar.value = (float)oldexp / 100;
        skillViews[0].Show(heroData.HeroPrimarySkill3, heroData.PrimarySkillLevel);
        skillViews[1].Show(heroData.HeroActiveSkill, heroData.ActiveSkillLevel);
        skillViews[2].Show(heroData.HeroPassiveSkill, heroData.PassiveSkillLevel);
        // The support slot is passed the hero id where the other three slots get a skill level.
        skillViews[3].Show(heroData.HeroSupportSkillData, heroData.heroID);
        CheckActiveButton(canModify);
    }

    void CheckActiveButton(bool canModify) {
        // Minus shows above level 0 and plus below the configured maximum; neither shows unless
        // canModify is true.
        NGUITools.SetActiveSelf(btn_minus, heroData.enchantLv > 0 && canModify);
        NGUITools.SetActiveSelf(btn_plus, heroData.enchantLv < Service.Get<ConfigManager>().GetConstantConfig().maxEnchantLevel && canModify);
    }

    public void Show() {
        NGUITools.SetActiveSelf(gameObject, true);
    }

    public void Hide() {
        NGUITools.SetActiveSelf(gameObject, false);
    }

    void SetAbilitiesText(UILabel label, double value, double addvalue, string extra = "") {
        var color = ScriptableObjectData.textColorTools.bonusStatsColor.GetColor();
    	// The label is the integer part of value plus addvalue, prefixed with an NGUI color tag;
    	// 12.7 plus 3 shows 15.
    	label.text = "[" + color + "]" + ((int)(value + addvalue)).ToString() + extra;
    }

    void Plus(GameObject o) {
        // Changes enchantLv on the HeroData passed to Init, with no bound check here. The redraw
        // with canModify true then hides whichever button has reached its limit.
        heroData.enchantLv++;
        ShowStats(heroData, true);
    }

    void Minus(GameObject o) {
        heroData.enchantLv--;
        ShowStats(heroData, true);
    }
}
