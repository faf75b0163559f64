/// <summary>
/// Sound groups, numbered implicitly from NORMAL_ATTACK as 0 to CombatGame_Damage as 12.
/// </summary>
public enum SoundGroup
{
    NORMAL_ATTACK,
    SKILL,
    CHARACTER_VOICES,
    IMPACT,
    BGM,
    BUTTON,
    FX,
    UI_FX,
    ENVRIONMENT,
    VFX,
    SFX,
    CombatGame_SFX,
    CombatGame_Damage
}
