/*
 * Parameterless signal declared in rot.main.signals.gameEvent; listeners receive no data.
 */
using strange.extensions.signal.impl;

namespace rot.main.signals.gameEvent
{
	public class UpdateFreeKeyGiftStatusSignal : Signal
	{ 
	}
}
