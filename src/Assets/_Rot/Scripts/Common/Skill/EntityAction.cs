/*
 * Entity actions, marked Serializable, numbered implicitly from Attack1 as 0 to Attack as 10.
 */
using System;

using UnityEngine;


[Serializable]
public enum EntityAction
{
    Attack1,
    Attack2,
    SuperAttack,
    Idle,
    BeHitBySkill,
    CastSkill,
    Move,
    SummonMember,
    BeHitByAtk,
    Skill,
    Attack
        
}
