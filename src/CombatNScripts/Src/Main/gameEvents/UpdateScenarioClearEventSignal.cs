/*
 * Parameterless StrangeIoC signal; its listeners receive no arguments at all.
 */
using strange.extensions.signal.impl;
using rot.main.tornroad.datamanager;

namespace rot.main.signals.gameEvent {
	public class UpdateScenarioClearEventSignal : Signal {
	}

}
