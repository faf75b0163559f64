/// <summary>
/// Effect identifiers with no explicit values, so each takes its position counted from zero.
/// PoisonEffectPath is 0, InvinciblePath is 14, TargetIndicatorUnderFeet is 35 and Switch is 62,
/// for 63 members in all. Blank lines only group members and do not change the numbering. Inserting
/// or removing a member shifts every later value, so any integer stored earlier would then name a
/// different effect.
/// </summary>
public enum EffectPathIndex
{
    PoisonEffectPath,
    BurnEffectPath,
    ShockEffectPath,
    FreezeEffectPath, 
    confuseEffectPath,
    KnockbackEffectPath,

    AtkSpeedUpPath,
    AtkPowerUpPath,   
    CrtChanceUpPath,  
    MoveSpeedUpPath,   
    AtkSpeedDownPath,   
    MoveSpeedDownPath, 
    DefPowerUpPath,   
    DefPowerDownPath,
    InvinciblePath,

    BeingHitPath,
    BeingCrtHitPath,
    PortalPath,
    SummonMemberPath,

    MobSpawnPath,
    LeaderAuraPath,
    MemberAuraPath,
    SwitchFriendPath,
    CoinHitPath,
    SoulHitPath,

    AtkPowerDown,
    NoEnemySpeedUp,
    ReturnMemberPath,
    PortalLockedPath,
    StunEffectPath,

    EleBurnBehit,
    ElePoisonBehit,
    EleFreezeBehit,
    EleShockBehit,
    HealBehit,

    TargetIndicatorUnderFeet, //panel cho leader group
    LeaderDirectionIndicator,//particle mui ten tren dau leader

    EnemyAuraPath,
    AllyAuraPath,

    IgnoreDefPath,

    RootedEffect,
    SilentEffect,

    NormalMeleeRes,
    NormalRangedRes,

    ReviveEffect,

    EleDarkBehit,

    BlockChanceUpEffect,
    DamageX5OnFrozenEffect,
    RemoveDebuffEffect,

    MysticChestDisappearEffect,

    MarkedEffect,
    ForceAttackEffect,
    BlindEffect,

    CooldownReductionEffect,
    LifeStealEffect,

    RegenarateEffect,

    AllResistDownEffect,
    DisablePassiveEffect,
    MoveAtkSpdDown,
    AtkSpdDown,
    MoveSpdUp,
    MoveSpdDown,
    Switch
}
