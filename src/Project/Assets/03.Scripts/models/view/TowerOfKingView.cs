/*
 * Declares StrangeIoC signals for the TOAK popups and card flip, plus two parameter classes that
 * pair a payload with an NGUI EventDelegate callback. The constructors store their arguments in
 * public fields unchanged, so a null item or callback passes through to listeners as null.
 */
using UnityEngine;
using rot.net.model;
using rot.main.command;

namespace rot.main.signals
{
    public class ShowTOAKPopupSignal : strange.extensions.signal.impl.Signal { }
    public class ShowTOAKRulePopupSignal : strange.extensions.signal.impl.Signal { }
    public class ShowTOAKReceivePopupSignal : strange.extensions.signal.impl.Signal<ShowTOAKReceivePopupParameters> { }
    public class RefreshTOAKSignal : strange.extensions.signal.impl.Signal { }
    public class OnTOAKFlipCardSuccessSignal : strange.extensions.signal.impl.Signal<OnTOAKFlipCardSuccessParameters> { }

    public class OnTOAKFlipCardSuccessParameters
    {
        public rot.net.MapItem mapItem = null;
        /// <summary>
        /// Holds the delegate passed as del, which listeners of the flip success signal receive
        /// with the MapItem.
        /// </summary>
        public EventDelegate callbackFlipDone = null;

        public OnTOAKFlipCardSuccessParameters(rot.net.MapItem mapItem, EventDelegate del)
        {
            this.mapItem = mapItem;
            this.callbackFlipDone = del;
        }
    }

    public class ShowTOAKReceivePopupParameters
    {
        public ItemInfo itemInfo;
        public EventDelegate callback;

        public ShowTOAKReceivePopupParameters(ItemInfo item, EventDelegate del)
        {
            this.itemInfo = item;
            this.callback = del;
        }
    }
}
