/*
 * Declares a payload-free signal in the global namespace, outside rot.main.signals.
 */
using strange.extensions.signal.impl;

public class ShowMyMinePlunderPopupSignal : Signal{}
