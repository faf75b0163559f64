/*
 * Signal whose one argument is a List of GiftInfo passed to its listeners.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;

namespace rot.main.signals.gameEvent
{
    public class ShowSerialMainQuestGiftPopupSignal : Signal<List<GiftInfo>>
    {
    }
}
