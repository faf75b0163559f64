public enum SoundGroup
{
    NORMAL_ATTACK,
    SKILL,
    CHARACTER_VOICES,
    IMPACT,
    BGM,
    BUTTON,
    FX
}
