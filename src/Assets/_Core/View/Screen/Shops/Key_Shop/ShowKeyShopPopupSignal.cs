/*
 * Declares a shop signal with no payload, dispatched without arguments.
 */
using strange.extensions.signal.impl;
using rot.command.Network.receive;

namespace rot.main.shopsignals
{
    public class ShowKeyShopPopupSignal : Signal{}
}
