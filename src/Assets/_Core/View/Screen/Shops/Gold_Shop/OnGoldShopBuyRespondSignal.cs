/*
 * Declares a shop signal that carries a SmartFoxServer ISFSObject to its listeners.
 */
using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;

namespace rot.main.shopsignals
{
    public class OnGoldShopBuyRespondSignal : Signal<ISFSObject> {}
}
