/*
 * A StrangeIoC signal passing an AbstractInventoryView first and a GameObject second to listeners.
 */
using UnityEngine;
using strange.extensions.signal.impl;

namespace rot.main.signals
{
    public class InstantiateInventorySortingPanelSignal:Signal<AbstractInventoryView,GameObject>
    {
    }
}
