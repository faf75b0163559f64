/*
 * Shows a hero's four skills in the skillView slots and sends a click on any slot to one shared
 * level-up stat panel. Awake creates that panel inside widget_skillLevelUp, and Start subscribes
 * every slot to ClickSkill. Init must supply the hero before a click arrives, because ClickSkill
 * passes the stored heroData on to the panel.
 */
using UnityEngine;
using rot.main.datamanager;
using drataTo.Utils.Core;

public class HeroInfoSkillDetailContainer : MonoBehaviour {
	public UIWidget widget_skillLevelUp;
	public SelectHeroSkillView[] skillView;

	private HeroData heroData;
	private HeroSkillLevelUpStatView skillLevelUpStatView; 

	// Use this for initialization
	void Awake () 
	{
		skillLevelUpStatView = Utils.InstantiateHeroSkillLevelUpStatView(widget_skillLevelUp);
	}

	void Start () 
	{
		for(int i = 0; i < skillView.Length; i++)
		{
			skillView[i].Listener(ClickSkill);
		}
	}

	public void Init(HeroData heroData, UIWidget anchor)
	{
		UIWidget widget = transform.GetComponent<UIWidget>();
		widget.SetAnchor(anchor.gameObject, 0, 0, 0, 0);
		this.heroData = heroData;
		// Slots are fixed by index (0 primary, 1 active, 2 passive, 3 support), so skillView needs
		// at least four entries.
		skillView[0].Show(heroData.HeroPrimarySkill3, heroData.PrimarySkillLevel);
		skillView[1].Show(heroData.HeroActiveSkill, heroData.ActiveSkillLevel);
		skillView[2].Show(heroData.HeroPassiveSkill, heroData.PassiveSkillLevel);
		// The support slot receives the hero id as its second argument, where the other slots
		// receive a skill level.
		skillView[3].Show(heroData.HeroSupportSkillData, heroData.heroID);
	}

	private void ClickSkill(SKillBaseInfoType type, GameObject o)
	{
		skillLevelUpStatView.UpdateInfo(heroData, type);
	}

	public void Show()
	{
		NGUITools.SetActiveSelf(gameObject, true);
		// The container reopens on slot 0's details.
		skillView[0].ShowSkillInfo();
	}
	
	public void Hide()
	{
		NGUITools.SetActiveSelf(gameObject, false);
	}

}
