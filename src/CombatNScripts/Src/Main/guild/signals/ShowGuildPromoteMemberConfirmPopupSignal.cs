/*
 * Signal whose listeners receive one GuildMemberData object when it is dispatched.
 */
using strange.extensions.signal.impl;
using Assets.Scripts.net.model.userdata;

namespace rot.main.guild
{
    public class ShowGuildPromoteMemberConfirmPopupSignal : Signal <GuildMemberData>
    {
    }
}
