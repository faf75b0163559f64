using strange.extensions.signal.impl;

// The second part of the start, after the main context is set up
public class StartSignalPart2 : Signal { }
