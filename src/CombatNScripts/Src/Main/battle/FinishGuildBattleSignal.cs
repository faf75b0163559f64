/*
 * One-bool signal; listeners are called with that value on each dispatch.
 */
using strange.extensions.signal.impl;

namespace rot.main.signals
{
	public class FinishGuildBattleSignal : Signal<bool>
	{}
}
