/*
 * Declares the new-hero release signals in their own namespace: payload-free show, hide, and
 * success signals, plus ones carrying an int or GiftInfo lists.
 */
using strange.extensions.signal.impl;
using System.Collections.Generic;

namespace rot.main.releaseNewHero
{
    /// <summary>
    /// Holds only an empty constructor; it is not a signal and keeps no state.
    /// </summary>
    public class ReleaseNewHeroSignals
    {
        public ReleaseNewHeroSignals()
        {
        }
    }

    public class ShowReleaseNewHeroPopupSignal : Signal{}

    public class ShowReleaseNewHeroMaterialPuchasePopupSignal : Signal<int>{}

    /// <summary>
    /// Listeners receive, in order, the gift list, a string, and a UISfx.
    /// </summary>
    public class ShowReleaseNewHeroRewardPopupSignal : Signal<List<GiftInfo>, string, UISfx>{}

    public class OnBuyReleaseNewHeroMaterialSuccessSignal: Signal{}
    public class OnExchangeMaterialSuccessSignal : Signal<List<GiftInfo>> { }

    public class HideReleaseNewHeroPopupSignal : Signal{}

    public class HideReleaseNewHeroMaterialPurchasePopupSignal : Signal{}
}
