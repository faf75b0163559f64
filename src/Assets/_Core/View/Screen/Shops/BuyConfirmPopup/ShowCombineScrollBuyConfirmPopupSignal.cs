/*
 * Declares a signal whose second argument is itself a Signal of ISFSObject, which a listener can
 * dispatch.
 */
using strange.extensions.signal.impl;
using rot.config;
using Sfs2X.Entities.Data;

namespace rot.main.signals
{
    public class ShowCombineScrollBuyConfirmPopupSignal : Signal<ShopItemProductInfo, Signal<ISFSObject>> {}
}
