/*
 * Declares a signal that passes an int and an EventDelegate together.
 */
using strange.extensions.signal.impl;
using rot.common.controls;

namespace rot.main.signals
{
    public class ShowCombineResultPopupSignal : Signal<int, EventDelegate>
    {}
}
