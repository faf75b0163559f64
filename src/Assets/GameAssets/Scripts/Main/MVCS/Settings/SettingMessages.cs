/*
 * Declares two StrangeIoC signal types with no payload, so dispatching either only notifies its
 * listeners.
 */
using drataTo.Utils.Core;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.signal.impl;
namespace rot.main.signals
{
    public class OnChangeLaguageSettingSignal : Signal
    {
    
    }
    public class OnRefreshLanguageSettingUISignal:Signal
    {
        
    }
}
