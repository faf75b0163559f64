/*
 * Declares a signal that carries one RecUsingRaidTicket from rot.net.
 */
using strange.extensions.signal.impl;
using rot.net;

namespace rot.main.signals 
{
	public class ShowRaidSuccessfulPopupSignal : Signal<RecUsingRaidTicket> 
	{
	}
}
