/*
 * Signal carrying one Unity Vector3 to its listeners when it is dispatched.
 */
using strange.extensions.signal.impl;
using UnityEngine;

namespace rot.main.signals
{
	public class PlayDeadEffectForFinalBossSignal : Signal<Vector3>
	{
	}
}
