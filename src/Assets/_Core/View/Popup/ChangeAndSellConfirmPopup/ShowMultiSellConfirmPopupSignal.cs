/*
 * Declares a payload-free StrangeIoC signal; the declaration uses none of its imports.
 */
using strange.extensions.signal.impl;
using rot.command.Network;
using rot.command.Network.receive;
using rot.main.environment;
using rot.common.controls;

namespace rot.main.signals
{
    public class ShowMultiSellConfirmPopupSignal : Signal{}
}
