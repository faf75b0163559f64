/*
 * Two popup modes: VIEW_INFO is 0 and the default, and KICK is 1.
 */
namespace rot.main.guild {
    public enum GuildMemberListPopupViewStatus {
        VIEW_INFO,
        KICK
    }
}
