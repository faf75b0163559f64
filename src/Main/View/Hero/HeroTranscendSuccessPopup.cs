/*
 * Shows the result of a transcend: the upgraded skill at level minus one and at the new level,
 * plus text describing the stat change. Both are built from a fresh level-1 HeroData for the hero
 * ID. The OK button runs the callback passed in the parameter and then hides the popup.
 */
using UnityEngine;
using rot.main.model;
using drataTo.Utils.Core;

public class HeroTranscendSuccessPopup : BasePopup {

	public SelectHeroSkillView[] skillViews;
	public UILabel lb_desc;
	public GameObject btn_ok;
	
	private ShowHeroTranscendSuccessParameter parameter;

	protected override void Awake ()
	{
		base.Awake ();
		UIEventListener.Get (btn_ok).onClick += ClosePopup;
	}

	public void Show(ShowHeroTranscendSuccessParameter parameter)
	{
		NGUITools.SetActiveSelf (gameObject, true);
		// This HeroData is only a base for display; just the upgraded skill's level is set on it
		// so the description matches that level.
		HeroData heroData = new HeroData (parameter.heroId, 1, 0);
		this.parameter = parameter;
		// Stays ACTIVE if the type matches no case, and then the skill views keep their previous
		// content.
		SKillBaseInfoType type = SKillBaseInfoType.ACTIVE;
		switch (parameter.data.type)
		{
			case TranscendSkillLevelUpType.ActiveSkill:
				skillViews[0].Show (heroData.HeroActiveSkill, parameter.data.level - 1);
				skillViews[1].Show (heroData.HeroActiveSkill, parameter.data.level);
				heroData.ActiveSkillLevel = parameter.data.level;
				type = SKillBaseInfoType.ACTIVE;
				break;
			case TranscendSkillLevelUpType.PassiveSkill:
				skillViews[0].Show (heroData.HeroPassiveSkill, parameter.data.level - 1);
				skillViews[1].Show (heroData.HeroPassiveSkill, parameter.data.level);
				heroData.PassiveSkillLevel = parameter.data.level;
				type = SKillBaseInfoType.PASSIVE;
				break;
			case TranscendSkillLevelUpType.PrimarySkill:
				skillViews[0].Show (heroData.HeroPrimarySkill3, parameter.data.level - 1);
				skillViews[1].Show (heroData.HeroPrimarySkill3, parameter.data.level);
				heroData.PrimarySkillLevel = parameter.data.level;
				type = SKillBaseInfoType.PRIMARY;
				break;
		}

		lb_desc.text = Utils.GetSkillLevelUpStatChangeDesc (type, heroData, parameter.data.level);
	}

	private void ClosePopup(GameObject o)
	{
		// The callback runs before Hide; HeroTranscendPopup passes one that reloads the hero and
		// refreshes its skill views.
		parameter.clickOk.Execute ();
		Hide ();
	}

}

/// <summary>
/// Carries the hero ID, the level-up data and the OK callback from HeroTranscendPopup to the
/// success popup.
/// </summary>
public class ShowHeroTranscendSuccessParameter
{
	public int heroId;
	public TranscendSkillLevelUpData data;
	public EventDelegate clickOk;
	
	public ShowHeroTranscendSuccessParameter(int heroId,TranscendSkillLevelUpData data,EventDelegate clickOk)
	{
		this.heroId = heroId;
		this.clickOk = clickOk;
		this.data = data;
	}
}
