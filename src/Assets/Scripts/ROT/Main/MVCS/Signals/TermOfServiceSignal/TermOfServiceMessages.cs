/*
 * Declares two StrangeIoC signals: ShowTermOfServiceContainerSignal with no payload, and
 * ShowTermOfServicePopupSignal, whose dispatch passes listeners one System.Action callback.
 */
using System;
using strange.extensions.signal.impl;

namespace rot.main.signals
{
    public class ShowTermOfServiceContainerSignal : Signal {
        
    }
    public class ShowTermOfServicePopupSignal:Signal<System.Action> {
        
    }
}
