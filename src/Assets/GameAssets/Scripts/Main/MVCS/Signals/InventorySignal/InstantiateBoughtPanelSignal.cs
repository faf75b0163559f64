/*
 * A StrangeIoC signal carrying a GameObject followed by a SetupBoughtPanelParameter, in that
 * argument order.
 */
using strange.extensions.signal.impl;
using UnityEngine;

namespace rot.main.signals
{
    public class InstantiateBoughtPanelSignal:Signal<GameObject,SetupBoughtPanelParameter>
    {
    }
}
