// Which skill of a hero a transcend raises.
public enum TranscendSkillLevelUpType
{
	ActiveSkill,
	PassiveSkill,
	PrimarySkill
}

public class TranscendSkillLevelUpData
{
	public TranscendSkillLevelUpType type;
	public int level;

	public TranscendSkillLevelUpData(TranscendSkillLevelUpType type, int level)
	{
		this.type = type;
		this.level = level;
	}
}
