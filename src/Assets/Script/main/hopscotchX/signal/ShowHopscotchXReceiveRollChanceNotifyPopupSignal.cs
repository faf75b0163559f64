/*
 * A signal that passes one ShowPopupNotifyParameter from the dispatcher to its listeners.
 */
using strange.extensions.signal.impl;

namespace rot.main.hopscotchX {
	public class ShowHopscotchXReceiveRollChanceNotifyPopupSignal : Signal<ShowPopupNotifyParameter> {
	}
}
