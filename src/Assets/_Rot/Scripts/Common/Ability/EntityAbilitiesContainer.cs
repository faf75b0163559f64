/*
 * EntityAbilitiesStatType lists stat kinds. Atk is pinned to 0 and the rest follow in order, so
 * Def is 1 and DamageReduce is 24. Adding a member partway down the list shifts every later value.
 */
using UnityEngine;

using MonsterLove.StateMachine;

using rot.battle.entities;

public enum EntityAbilitiesStatType
{
    Atk = 0,
    Def,
    Hp,
    AtkSpd,
    MoveSpd,
    CritChance,
    CritDamage,
    IgnoreDef,
    ActiveSkilCooldown,
    SummonTime,
    BonusEffectTime,
    DodgeChance,
    ActiveSkillRange,
    SkillPower,
    CCresist,
    ResFire,
    ResAllResist,
    ResFreeze,
    ResPoison,
    ResShock,
    ResMelee,
    ResRange,
    MeleeBlockChance,
    RangeBlockChance,
    DamageReduce
};
