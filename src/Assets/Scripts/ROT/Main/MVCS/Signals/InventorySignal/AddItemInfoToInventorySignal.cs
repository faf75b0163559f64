/*
 * A StrangeIoC signal passing an ItemInfo from rot.net.model, then a Reasons value, to each
 * listener.
 */
using rot.net.model;
using strange.extensions.signal.impl;

namespace rot.main.signals
{
    public class AddItemInfoToInventorySignal :Signal<ItemInfo,Reasons>
    {
    }
}
