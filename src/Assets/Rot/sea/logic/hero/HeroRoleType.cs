/*
 * Three enums, each numbered implicitly from 0: hero roles Fire to Neutral (0 to 5), hero info
 * tabs, and hero sort tabs.
 */
using UnityEngine;


public enum HeroRoleType
{
    Fire,
    Nature,
    Water,
    Light,
    Dark,
    Neutral
}


public enum HeroInfoTabType
{
    OverView,
    SkillDetail,
    StatDetail
}
public enum HeroSortTabType
{
    GRADE,
    LEVEL
}
