/*
 * Defense-mode monster view that reuses the daily boss monster view as is.
 */
namespace rot.main.defense {
    public class DefenseModeMonsterView : rot.main.dailyboss.DailyBossMonsterView {
    }
}
