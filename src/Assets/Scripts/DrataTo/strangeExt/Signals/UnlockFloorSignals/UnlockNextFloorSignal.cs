/*
 * A global-namespace StrangeIoC signal whose dispatch passes one UnlockNextFloorParameter.
 */
using strange.extensions.signal.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

public class UnlockNextFloorSignal : Signal<UnlockNextFloorParameter>{
	
	
}
