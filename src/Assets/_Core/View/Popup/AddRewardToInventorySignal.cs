/*
 * Declares a signal that dispatches one ItemInfo from rot.net.model to its listeners.
 */
using strange.extensions.signal.impl;
using rot.net.model;

namespace rot.main.signals
{
    public class AddRewardToInventorySignal : Signal<ItemInfo>{}
}
