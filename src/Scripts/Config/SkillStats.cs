/*
 * Stores an active skill's per-level cooldown and power tables, a single chance value and a
 * knockback level. Level lookups clamp a 1-based level into each array through GetIndex, so a
 * level past the table returns the last entry. A skill is valid once skillId differs from the -1
 * set by the constructor. Every valid active skill reports a cooldown and can level up. MaxLevel
 * and LevelUpStatChange use only power and cooldown.
 */
using System;
using System.Collections.Generic;

public class ActiveSkillStats : ICloneable, ISkillStats
{
    public ActiveSkillStats()
    {
        skillId = -1;

        skillCooldown = new double[1];
        skillPower = new double[1];
    }

    public int skillId { get; set; }
    public string skillName { get; set; }
    public double[] skillCooldown { get; set; }
    public double skillChance { get; set; }
    public double[] skillPower { get; set; }
    public int knockbackLevel { get; set; }

    public object Clone()
    {
        return MemberwiseClone();
    }

    #region Getter Logics

    /// <summary>
    /// The level is ignored because chance is one scalar value, not a per-level table.
    /// </summary>
    public double GetSkillChance(int level)
    {
        return skillChance;
    }

    public double GetSkillPower(int level)
    {
        int index = GetIndex(level, skillPower);
        return skillPower[index];
    }

    public double GetSkillCooldown(int level)
    {
        int index = GetIndex(level, skillCooldown);
        return skillCooldown[index];
    }

    private int GetIndex(int level, int[] value)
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

    /// <summary>
    /// Clamps level - 1 into range: with 4 power entries, level 9 gives index 3 and level 0 gives
    /// index 0.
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
    /// Any valid active skill has a cooldown; the cooldown values themselves are not checked.
    /// </summary>
    public bool HasCooldown()
    {
        return IsValid();
    }

    public bool CanLevelUp()
    {
        return IsValid();
    }

    // Limited by power, or cooldown level, which ever is lower
    public int MaxLevel()
    {
        // With 10 cooldown entries and 8 power entries, the cap is 8.
        return Math.Min(skillCooldown.Length, skillPower.Length);
    }

    /// <summary>
    /// Only the two per-level tables are passed, because chance is a single value with no per-level
    /// entries.
    /// </summary>
    public Dictionary<int, List<SkillLevelUpStatChange>> LevelUpStatChange()
    {
        SkillStatChangeComparerParameter[] parameters = new SkillStatChangeComparerParameter[] {
            new SkillStatChangeComparerParameter(SkillLevelUpType.Power, skillPower),
            new SkillStatChangeComparerParameter(SkillLevelUpType.CoolDown, skillCooldown),
        };

        return Utils.GetSkillLevelUpStatChange(parameters);
    }

    #endregion
}
