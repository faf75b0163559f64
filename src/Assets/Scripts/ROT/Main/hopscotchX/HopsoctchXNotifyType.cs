/*
 * Declares notification kinds for the board and the sources a roll chance comes from.
 */
namespace rot.main.hopscotchX {
    public enum HopsoctchXNotifyType {
        ROLL_CHANCE,
        RESET_CHANCE,
        RESET_BOARD
    }

    public enum ReceiveRollChanceSource {
        DailyQuest,
        ConsumeScenarioKey
    }
}
