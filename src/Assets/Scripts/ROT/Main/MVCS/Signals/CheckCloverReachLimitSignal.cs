/*
 * A StrangeIoC signal passing one CheckCLoverReachLimitParameter, spelled with that capital L, to
 * its listeners.
 */
using strange.extensions.signal.impl;

namespace rot.main.signals
{
	public class CheckCloverReachLimitSignal:Signal<CheckCLoverReachLimitParameter>
	{
	}
}
