/*
 * Signal dispatching one Assets.Scripts.net.model.userdata.Guild object to its listeners.
 */
using Assets.Scripts.net.model.userdata;
using strange.extensions.signal.impl;

namespace rot.main.guild
{
    public class UpdateUserGuildJoinedSignal: Signal<Assets.Scripts.net.model.userdata.Guild>
    {}
}
