/*
 * Two boss HP bar styles: NORMAL_BOSS is 0, and GUILD_BOSS is 1.
 */
namespace rot.main.view {
    public enum BossHpBarType {
        NORMAL_BOSS,
        GUILD_BOSS
    }
}
