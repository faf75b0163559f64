/*
 * Signal whose listeners receive a single List of GiftInfo when it is dispatched.
 */
using Assets.Scripts.Main.models;
using System.Collections.Generic;
using strange.extensions.signal.impl;

namespace rot.main.signals.gameEvent
{
    public class ShowReceiveGiftPopupSignal : Signal<List<GiftInfo>>
    {
    }
}
