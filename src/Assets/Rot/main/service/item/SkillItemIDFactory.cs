/*
 * Skill input slots, numbered implicitly: NormalAttackInputID is 0, and each ActiveSkillNInputID
 * is N.
 */
using UnityEngine;

public enum SkillInputId
{
    NormalAttackInputID,
    ActiveSkill1InputID,
    ActiveSkill2InputID,
    ActiveSkill3InputID,
    ActiveSkill4InputID,
    ActiveSkill5InputID,
    ActiveSkill6InputID,
    ActiveSkill7InputID,
    ActiveSkill8InputID,
    ActiveSkill9InputID
}
