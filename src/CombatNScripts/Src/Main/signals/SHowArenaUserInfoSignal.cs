/*
 * Signal carrying one ArenaOpponentData object to its listeners on dispatch.
 */
using rot.main.datamanager;
using strange.extensions.signal.impl;

namespace rot.main.signals
{
    public class SHowArenaUserInfoSignal : Signal<ArenaOpponentData>
    {
    }
}
