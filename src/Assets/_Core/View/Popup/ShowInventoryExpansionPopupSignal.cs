/*
 * Declares a signal that dispatches one CollectType value to its listeners.
 */
using strange.extensions.signal.impl;
using rot.command.Network;
using rot.command.Network.receive;

namespace rot.main.signals 
{
	public class ShowInventoryExpansionPopupSignal : Signal<CollectType> 
	{}
}
