/*
 * Declares UserLevelUpSignal, a signal carrying one int, although the file is named after
 * UserSetExpSignal.
 */
using strange.extensions.signal.impl; // for Signal<> classes
using strange.extensions.dispatcher.eventdispatcher.api;

public class UserLevelUpSignal : Signal<int> {

}
