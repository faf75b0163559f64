/*
 * Declares a signal in the global namespace whose listeners receive an int array.
 */
using strange.extensions.signal.impl;

public class GoldCavePlunderResultSignal : Signal<int[]>{}
