/*
 * Signal whose listeners receive one ArenaOpponentView instance when it is dispatched.
 */
using rot.main.tornroad.datamanager;
using rot.main.view;
using strange.extensions.signal.impl;

namespace rot.main.signals
{
    public class ShowArenaFormationPopupSignal : Signal<ArenaOpponentView>
    {
    }
}
