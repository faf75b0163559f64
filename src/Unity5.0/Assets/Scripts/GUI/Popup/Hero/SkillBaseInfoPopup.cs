using drataTo.Utils.Core;
using UnityEngine;

// A skill's name, level and description, opened beside the skill icon tapped (offset above it, with an arrow).
// The parameter's heroId is the hero whose skill it is (the skill ids follow the hero ids).
public class SkillBaseInfoPopup : BasePopup
{
	public UIWidget container;
	public UILabel lbName;
	public UILabel lbDesc;
	public GameObject arrow;

	protected override void Awake()
	{
		base.Awake();
		UICamera.onClick += OnClickAnywhere;
	}

	protected override void OnDestroy()
	{
		UICamera.onClick -= OnClickAnywhere;
		base.OnDestroy();
	}

	public void Show(ShowSkillBaseInfoParameter parameter)
	{
		NGUITools.SetActive(gameObject, true);
		HeroConfig config = Service.Get<ConfigManager>().GetHeroConfig();
		string skillName = string.Empty;
		string desc = string.Empty;
		int level = 0;
		switch (parameter.type)
		{
		case SKillBaseInfoType.ACTIVE:
			ActiveSkillStats active = config.FindActiveSkill(parameter.heroId);
			skillName = active != null ? Localization.Get(active.skillName) : string.Empty;
			desc = active != null ? Localization.Get(active.skillName + "_DESC") : string.Empty;
			level = parameter.activeSkillLevel;
			break;
		case SKillBaseInfoType.PASSIVE:
			PassiveSkill2Stats passive = config.FindPassiveSkill(parameter.heroId);
			skillName = passive != null ? Utils.GetPassiveSkillName(passive) : string.Empty;
			desc = passive != null ? Localization.Get(passive.skillName + "_DESC") : string.Empty;
			level = parameter.passiveSkillLevel;
			break;
		case SKillBaseInfoType.PRIMARY:
			PrimarySkillStats primary = config.FindPrimarySkill(parameter.heroId, 3);
			skillName = primary != null ? Utils.GetPrimarySkillName(primary) : string.Empty;
			desc = primary != null ? Utils.GetPrimarySkillDesc(primary) : string.Empty;
			level = parameter.primarySkillLevel;
			break;
		case SKillBaseInfoType.SUPPORT:
			desc = Utils.GetSupportSkillDesc(parameter.heroId);
			break;
		}
		lbName.text = level > 0 ? skillName + " " + LocalizationText.LV + "." + level : skillName;
		lbDesc.text = desc;
		NGUITools.SetActive(arrow, parameter.showArrow);
		if (parameter.target != null)
		{
			Vector3 position = container.transform.parent.InverseTransformPoint(parameter.target.transform.position);
			position.y += parameter.offset;
			container.transform.localPosition = position;
		}
	}

	private void OnClickAnywhere(GameObject o)
	{
		if (NGUITools.GetActive(gameObject))
		{
			Hide();
		}
	}
}
