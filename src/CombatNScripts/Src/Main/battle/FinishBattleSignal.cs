/*
 * Signal passing an int and then a float to each of its listeners.
 */
using strange.extensions.signal.impl;

namespace rot.main.signals
{
	public class FinishBattleSignal : Signal<int, float>
	{
	}
}
