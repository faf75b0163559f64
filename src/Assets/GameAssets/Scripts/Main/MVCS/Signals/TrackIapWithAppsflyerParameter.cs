/*
 * Declares SendTrackIapWithAppsflyerSignal, which carries one TrackIapWithAppsflyerParameter; the
 * file is named after the payload type, not the signal.
 */
using UnityEngine;
using strange.extensions.signal.impl;
using appdplugin;

namespace rot.main.signals {
    public class SendTrackIapWithAppsflyerSignal : Signal<TrackIapWithAppsflyerParameter> {
    }
}
