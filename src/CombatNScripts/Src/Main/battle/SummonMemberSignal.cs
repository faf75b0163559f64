/*
 * Signal passing a HeroData and an int to its listeners, in that order.
 */
using strange.extensions.signal.impl;

namespace rot.main.signals
{
	public class SummonMemberSignal : Signal<HeroData, int>
	{
	}
}
