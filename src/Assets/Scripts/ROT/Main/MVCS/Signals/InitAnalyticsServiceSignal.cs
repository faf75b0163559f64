using rot.net;
using strange.extensions.signal.impl;

// The tracking ids the server sends with the user variables
public class InitAnalyticsServiceSignal : Signal<AnalyticsInitData> { }
