/*
 * Signal passing a GiftInfo list, an EventDelegate and a UISfx value to each listener, in that
 * order.
 */
using strange.extensions.signal.impl;
using Assets.Scripts.Main.models;
using System.Collections.Generic;

namespace rot.main.signals.gameEvent
{
    public class ShowReceiveGiftPopupWithFollowedSignal : Signal<List<GiftInfo>, EventDelegate, UISfx>
    {
    }
}
