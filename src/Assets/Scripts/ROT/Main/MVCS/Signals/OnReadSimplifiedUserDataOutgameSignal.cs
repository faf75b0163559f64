using strange.extensions.signal.impl;

// The user data sets a log-in may pick from, read out of game
public class OnReadSimplifiedUserDataOutgameSignal : Signal<PromptData[]> { }
