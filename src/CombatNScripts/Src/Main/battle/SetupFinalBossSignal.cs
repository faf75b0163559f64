/*
 * Signal whose listeners receive an Artemis Entity followed by an int.
 */
using Artemis;
using strange.extensions.signal.impl;

namespace rot.main.signals
{
	public class SetupFinalBossSignal : Signal<Entity, int>
	{}
}
