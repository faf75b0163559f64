/*
 * StrangeIoC signal that carries no arguments to its listeners on dispatch.
 */
using strange.extensions.signal.impl;
using rot.main.datamanager;


namespace rot.main.signals.gameEvent
{
    public class UpdateInChargeEventSignal : Signal
    {
    }
}
