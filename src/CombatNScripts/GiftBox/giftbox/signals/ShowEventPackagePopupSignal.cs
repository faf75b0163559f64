/*
 * Signal whose Dispatch passes one ShowPopupNotifyParameter to each of its listeners.
 */
using strange.extensions.signal.impl;

namespace rot.main.giftbox
{
	public class ShowEventPackagePopupSignal : Signal<ShowPopupNotifyParameter>
	{
	}
}
