/*
 * Signal carrying a Purpose, a string array and an EventDelegate to listeners, in that order.
 */
using strange.extensions.signal.impl;

namespace rot.main.signals.friend
{
    public class ShowVisitUserConfirmPopupSignal : Signal<Purpose, string[], EventDelegate>
    {
    }
}
