/*
 * Declares a payload-free signal whose listeners take no arguments.
 */
using strange.extensions.signal.impl;
using rot.command.Network;

namespace rot.main.signals
{
    public class ShowUserInfoPopupSignal : Signal{}
}
