/*
 * Parameter type passed to GuildMemberDamageInfoView.Show; it declares no members.
 */
namespace rot.main.view {
    public class GuildMemberDamageInfoParameter {

    }
}
