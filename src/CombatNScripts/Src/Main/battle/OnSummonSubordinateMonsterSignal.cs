/*
 * Signal carrying one Artemis Entity to its listeners when it is dispatched.
 */
using Artemis;
using strange.extensions.signal.impl;

namespace rot.main.signals
{
	public class OnSummonSubordinateMonsterSignal : Signal<Entity>
	{
	}
}
