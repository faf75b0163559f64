/*
 * Skill stats contract: checks for validity, cooldown and level-up, a max level, and stat changes
 * listed by int key.
 */
using System.Collections.Generic;

public interface ISkillStats
{
    bool IsValid();
    bool HasCooldown();
    bool CanLevelUp();
    int MaxLevel();
    Dictionary<int, List<SkillLevelUpStatChange>> LevelUpStatChange();
}
