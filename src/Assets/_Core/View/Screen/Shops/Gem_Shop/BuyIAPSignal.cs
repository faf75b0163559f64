/*
 * Declares a signal carrying a BuyIAPParameter that is named by its full rot.command path.
 */
using strange.extensions.signal.impl;
using rot.main.controller.command;
using core.drataTo.Network;

namespace rot.main.shopsignals
{
    public class BuyIAPSignal : Signal<rot.command.BuyIAPParameter> {}
}
