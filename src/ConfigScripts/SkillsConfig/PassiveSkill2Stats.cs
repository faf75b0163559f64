/*
 * Stores a passive skill's per-level tables for cooldown, chance, power and cookie, and answers
 * lookups by skill level. Each getter turns a 1-based level into an array index through GetIndex.
 * GetIndex clamps that index to the first or last entry, so a level outside the table reuses the
 * edge value. IsValid rejects only the placeholder name NO_PASSIVE, which the constructor sets.
 * MaxLevel and LevelUpStatChange read all four arrays, so none of them may be null when these are
 * called.
 */
using System;
using System.Collections.Generic;

public class PassiveSkill2Stats : ICloneable, ISkillStats
{
    /// <summary>
    /// Starts as an invalid placeholder: the name is the one IsValid rejects, and each array has
    /// one element that defaults to 0, so getters return 0 instead of throwing before data is
    /// assigned.
    /// </summary>
    public PassiveSkill2Stats()
    {
        skillId = -1;
        skillName = "NO_PASSIVE";

        skillCooldown = new double[1];
        skillChance = new double[1];
        skillPower = new double[1];
        cookie = new double[1];
    }

    public int skillId { get; set; }
    public string skillName { get; set; }
    public double[] skillCooldown { get; set; }
    public double[] skillChance { get; set; }
    public double[] skillPower { get; set; }
    public double[] cookie { get; set; }
    public string skillClass { get; set; }

    /// <summary>
    /// MemberwiseClone is shallow, so the clone shares the same array instances; writing an element
    /// through one copy changes the other.
    /// </summary>
    public object Clone()
    {
        return MemberwiseClone();
    }

    #region Getter Logics
    public double GetSkillCooldown(int skillLevel)
    {
        return skillCooldown[GetIndex(skillLevel, skillCooldown)];
    }

    public double GetSkillChance(int skillLevel)
    {
        return skillChance[GetIndex(skillLevel, skillChance)];
    }

    public double GetSkillPower(int skillLevel)
    {
        return skillPower[GetIndex(skillLevel, skillPower)];
    }

    public double GetSkillCookie(int skillLeveL)
    {
        return cookie[GetIndex(skillLeveL, cookie)];
    }

    /// <summary>
    /// Maps the level to level - 1 clamped to [0, Length - 1]. With 3 entries, level 0 gives 0,
    /// level 2 gives 1 and level 7 gives 2. An empty array yields -1, and the caller's indexing
    /// then throws.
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
        return skillName != "NO_PASSIVE";
    }

    /// <summary>
    /// Only the first entry decides: a level-1 cooldown of 0 reports no cooldown even if higher
    /// levels have one.
    /// </summary>
    public bool HasCooldown()
    {
        return IsValid() && skillCooldown != null && skillCooldown[0] > 0;
    }

    public bool CanLevelUp()
    {
        return IsValid();
    }

    // Limited by power, or cooldown, or cookie, or chance level, which ever is lower
    public int MaxLevel()
    {
        // The level cap is the shortest table; lengths 5, 4, 6 and 5 give 4.
        int cldLvl = skillCooldown.Length;
        int chcLvl = skillChance.Length;
        int pwrLvl = skillPower.Length;
        int cokLvl = cookie.Length;

        int cldChcLvl = Math.Min(cldLvl, chcLvl);
        int pwrCokLvl = Math.Min(pwrLvl, cokLvl);

        return Math.Min(cldChcLvl, pwrCokLvl);
    }

    /// <summary>
    /// Pairs each table with its stat type and passes the four pairs in power, chance, cooldown,
    /// cookie order to the shared utility that builds the per-level map.
    /// </summary>
    public Dictionary<int, List<SkillLevelUpStatChange>> LevelUpStatChange()
    {
        SkillStatChangeComparerParameter[] parameters = new SkillStatChangeComparerParameter[] {
            new SkillStatChangeComparerParameter(SkillLevelUpType.Power, skillPower),
            new SkillStatChangeComparerParameter(SkillLevelUpType.Chance, skillChance),
            new SkillStatChangeComparerParameter(SkillLevelUpType.CoolDown, skillCooldown),
            new SkillStatChangeComparerParameter(SkillLevelUpType.Cookie, cookie),
        };

        return Utils.GetSkillLevelUpStatChange(parameters);
    }
    #endregion
}
