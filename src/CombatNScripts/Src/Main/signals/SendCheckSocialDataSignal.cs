/*
 * Signal whose payload is one callback that takes a PromptData array.
 */
using strange.extensions.signal.impl;
using System;

namespace rot.main.signals
{
    public class SendCheckSocialDataSignal : Signal<Action<PromptData[]>>
    {
    }
}
