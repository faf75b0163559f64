/*
 * Signal carrying a ROTConnector and a callback taking a PromptData array, in that order.
 */
using rot.net;
using strange.extensions.signal.impl;
using System;

namespace rot.main.signals
{
    public class SendCheckUserIdSignal : Signal<ROTConnector, Action<PromptData[]>>
    {
    }
}
