/*
 * Declares two StrangeIoC signal types, FinishSetupMainContext and OnBindingSuccessSignal, both
 * with no payload.
 */
using UnityEngine;
using strange.extensions.signal.impl;

namespace rot.main.signals
{
    public class FinishSetupMainContext : Signal {

    }
    public class OnBindingSuccessSignal:Signal
    {
    }
}
