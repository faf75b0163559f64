/*
 * StrangeIoC signal with no arguments; listeners are invoked with nothing passed.
 */
using rot.main.tornroad.datamanager;
using strange.extensions.signal.impl;

namespace rot.main.signals
{
    public class ShowArenaRewardPopupSignal: Signal
    {
    }
}
