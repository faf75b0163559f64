using strange.extensions.signal.impl;

// (Re)builds the teams from the user data
public class InitTeamDataSignal : Signal { }
