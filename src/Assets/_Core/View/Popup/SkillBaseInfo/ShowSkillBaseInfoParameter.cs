using UnityEngine;

// Which skill of which hero the skill info popup shows, the widget it opens at, and the skill levels to show.
public class ShowSkillBaseInfoParameter
{
	public SKillBaseInfoType type;
	public int heroId;
	public GameObject target;
	public int offset;
	public bool showArrow;
	public int activeSkillLevel;
	public int passiveSkillLevel;
	public int primarySkillLevel;

	public ShowSkillBaseInfoParameter(SKillBaseInfoType type, int heroId, GameObject target, int offset, bool showArrow)
	{
		this.type = type;
		this.heroId = heroId;
		this.target = target;
		this.offset = offset;
		this.showArrow = showArrow;
	}

	public void SetActiveSkillLevel(int level)
	{
		activeSkillLevel = level;
	}

	public void SetPassiveSkillLevel(int level)
	{
		passiveSkillLevel = level;
	}

	public void SetPrimarySkillLevel(int level)
	{
		primarySkillLevel = level;
	}
}
