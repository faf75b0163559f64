using System.Collections.Generic;

// The support skill of a hero sub class (HeroConfig.support, keyed by sub class): the percents of attack,
// defense and hp it adds to the hero's own stats. It has a single level.
public class SupportSkillData : AbsAbilities, ISkillStats
{
	public string subClass { get; set; }
	public string skillName { get; set; }
	public double atkPw { get; set; }
	public double def { get; set; }
	public double hp { get; set; }

	protected override void Properties2Map()
	{
		AddTransferData("atkPw", TransferType.PLUS_PERCENT, atkPw, false);
		AddTransferData("defPw", TransferType.PLUS_PERCENT, def, false);
		AddTransferData("maxHP", TransferType.PLUS_PERCENT, hp, false);
	}

	public bool IsValid()
	{
		return !string.IsNullOrEmpty(subClass);
	}

	public bool HasCooldown()
	{
		return false;
	}

	public bool CanLevelUp()
	{
		return false;
	}

	public int MaxLevel()
	{
		return 1;
	}

	public Dictionary<int, List<SkillLevelUpStatChange>> LevelUpStatChange()
	{
		return new Dictionary<int, List<SkillLevelUpStatChange>>();
	}
}
