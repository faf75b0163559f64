/*
 * A signal carrying one GuildBossDamageResultParameter, which is handed to listeners on dispatch.
 */
using strange.extensions.signal.impl;
using rot.main.view;

namespace rot.main.guild 
{
    public class OnUpdateGuildBossDamageResultSignal : Signal<GuildBossDamageResultParameter>
    {
    }
}
