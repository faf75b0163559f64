/*
 * Declares a signal that dispatches an EquipmentConfigId and then an EventDelegate.
 */
using strange.extensions.signal.impl;
using rot.common.controls;
using rot.net;

namespace rot.main.signals
{
    public class ShowItemReceivePopupSignal : Signal<EquipmentConfigId, EventDelegate> { }
}
