/// <summary>
/// Plain records for level-up data: SkillLevelUpStatChange describes one stat's value at one level,
/// and SkillStatChangeComparerParameter pairs a stat type with its per-level array for the level-up
/// utility.
/// </summary>
public class SkillLevelUpStatChange
{
    public SkillLevelUpType type;
    public double value;
    public int level;
    public bool isBonusEffect;

    public SkillLevelUpStatChange(int level, SkillLevelUpType type, double value)
    {
        this.type = type;
        this.value = value;
        this.level = level;
    }

    /// <summary>
    /// Returns the same instance so the call can be chained after the constructor; otherwise
    /// isBonusEffect stays false.
    /// </summary>
    public SkillLevelUpStatChange SetBonusEffect()
    {
        this.isBonusEffect = true;
        return this;
    }
}

public class SkillStatChangeComparerParameter
{
    public SkillStatChangeComparerParameter(SkillLevelUpType type, double[] value)
    {
        this.type = type;
        this.value = value;
    }

    public SkillLevelUpType type;
    public double[] value;
}
