namespace rot.config
{
    // The elite-mode quest kinds; the config keys them by number (questKey, questOrder).
    public enum EliteModeQuestKey
    {
        ENEMIES_STATS = 0,
        LOSS_HP = 1,
        NO_SKILL = 2,
        TEAM_SIZE = 3,
        ATTACK_DELAY = 4,
        MOVE_SPEED = 5
    }
}
