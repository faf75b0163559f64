/*
 * Declares a StrangeIoC signal with no payload; Dispatch takes nothing.
 */
using strange.extensions.signal.impl;
using UnityEngine;

namespace rot.main.signals {
    public class UpdateArenaDataSignal : Signal {
        
    }
}
