/*
 * Guild name check results; NOT_CHECK is 0, the default value before any check runs.
 */
namespace rot.main.guild {
    public enum GuildNameCheckStatus {
        NOT_CHECK,
        CAN_BE_USE,
        EXISTED,
    }
}
