/// <summary>
/// Skill type codes with explicit values 0 to 15. ActiveSkill is 0, and ActiveSkill2 to
/// ActiveSkill9 come after the normal, bonus and passive codes as 8 to 15.
/// </summary>
public enum SkillTypeCode
{
    ActiveSkill=0,
    NormalAttack1=1,
    NormalAttack2=2,
    NormalAttack3=3,
    BonusEffectSkill=4,
    PassiveSkill=5,
    NormalMeleeSkill=6,
    NormalRangedSkill=7,
    ActiveSkill2 = 8,
    ActiveSkill3 = 9,
    ActiveSkill4 = 10,
    ActiveSkill5 = 11,
    ActiveSkill6 = 12,
    ActiveSkill7 = 13,
    ActiveSkill8 = 14,
    ActiveSkill9 = 15,
}

public enum NormalAttackExtension
{
    None,
    FollowJoint
}
