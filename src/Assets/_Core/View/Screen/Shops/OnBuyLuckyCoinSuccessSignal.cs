/*
 * Declares a shop signal that carries one ISFSObject to its listeners.
 */
using strange.extensions.signal.impl;
using rot.command.Network.receive;
using Sfs2X.Entities.Data;

namespace rot.main.shopsignals
{
    public class OnBuyLuckyCoinSuccessSignal : Signal<ISFSObject> { }
}
