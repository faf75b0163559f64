using strange.extensions.signal.impl;

// The user data of a log-in is read and stored
public class FinishGetUserDataSignal : Signal { }
