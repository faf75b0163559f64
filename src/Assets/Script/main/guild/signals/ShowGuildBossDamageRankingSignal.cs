/*
 * A signal with a single int argument, passed through to listeners on dispatch.
 */
using strange.extensions.signal.impl;

namespace rot.main.guild
{
    public class ShowGuildBossDamageRankingSignal : Signal<int>
    {
    }
}
