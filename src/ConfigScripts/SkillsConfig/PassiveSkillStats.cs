/*
 * Stores a passive skill's per-level duration, chance and power tables, plus two named events with
 * delays, and answers lookups by level. Getters clamp a 1-based level into each array through
 * GetIndex, so a level out of range returns the first or last value. Validity depends on skillId,
 * which the constructor sets to -1 and which must be replaced for the skill to count. The skill
 * never reports a cooldown. MaxLevel is the shortest of the three tables, and LevelUpStatChange
 * hands the same three tables to the shared utility.
 */
using System;
using System.Collections.Generic;

public class PassiveSkillStats : ICloneable, ISkillStats
{
    /// <summary>
    /// Each one-element array holds 0, so the getters work before config data replaces it;
    /// skillName stays null.
    /// </summary>
    public PassiveSkillStats()
    {
        skillDuration = new double[1];
        skillChance = new double[1];
        skillPower = new double[1];

        skillId = -1;
    }

    public int skillId { get; set; }
    public string skillName { get; set; }
    public double[] skillDuration { get; set; }
    public double[] skillChance { get; set; }
    public double[] skillPower { get; set; }
    public string skillClass { get; set; }
    public string event1 { get; set; }
    public double event1Delay { get; set; }
    public string event2 { get; set; }
    public double event2Delay { get; set; }

    /// <summary>
    /// Shallow copy: the clone shares the duration, chance and power arrays.
    /// </summary>
    public object Clone()
    {
        return MemberwiseClone();
    }

    #region Getter Logics
    public double GetSkillDuration(int skillLevel)
    {
        return skillDuration[GetIndex(skillLevel, skillDuration)];
    }

    public double GetSkillChance(int skillLevel)
    {
        return skillChance[GetIndex(skillLevel, skillChance)];
    }

    public double GetSkillPower(int skillLevel)
    {
        return skillPower[GetIndex(skillLevel, skillPower)];
    }

    /// <summary>
    /// Clamped index into the table: level 1 or lower gives 0, and a level beyond the table gives
    /// the last index. An empty array gives -1, and the caller's indexing then throws.
    /// </summary>
    private int GetIndex(int level, double[] value)
    {
        int index = level - 1;
        if (index < 0)
        {
            index = 0;
        }
        if (index > value.Length - 1)
        {
            index = value.Length - 1;
        }

        return index;
    }
    #endregion

    #region ISkillStats Members

    public bool IsValid()
    {
        return skillId != -1;
    }

    /// <summary>
    /// Always false here, regardless of validity or data.
    /// </summary>
    public bool HasCooldown()
    {
        return false;
    }

    public bool CanLevelUp()
    {
        return IsValid();
    }

    // Limited by power, or duration, or chance level, which ever is lower
    public int MaxLevel()
    {
        // With 3 duration, 5 chance and 4 power entries, the result is min(min(3, 5), 4) = 3.
        int durationChanceLevel = Math.Min(skillDuration.Length, skillChance.Length);
        return Math.Min(durationChanceLevel, skillPower.Length);
    }

    public Dictionary<int, List<SkillLevelUpStatChange>> LevelUpStatChange()
    {
        SkillStatChangeComparerParameter[] parameters = new SkillStatChangeComparerParameter[] {
            new SkillStatChangeComparerParameter(SkillLevelUpType.Power, skillPower),
            new SkillStatChangeComparerParameter(SkillLevelUpType.Chance, skillChance),
            new SkillStatChangeComparerParameter(SkillLevelUpType.Duration, skillDuration),
        };

        return Utils.GetSkillLevelUpStatChange(parameters);
    }
    #endregion
}
