/*
 * Declares a signal pairing a ShopItemProductInfo with a Signal of ISFSObject.
 */
using strange.extensions.signal.impl;
using rot.config;
using Sfs2X.Entities.Data;

namespace rot.main.signals
{
    public class ShowCouponBuyConfirmPopupSignal : Signal<ShopItemProductInfo, Signal<ISFSObject>> { }
}
