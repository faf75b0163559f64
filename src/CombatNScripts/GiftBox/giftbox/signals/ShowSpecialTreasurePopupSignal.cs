/*
 * Signal dispatching a single ShowPopupNotifyParameter object to the listeners added to it.
 */
using strange.extensions.signal.impl;

namespace rot.main.giftbox
{
	public class ShowSpecialTreasurePopupSignal : Signal<ShowPopupNotifyParameter>
	{
	}
}
