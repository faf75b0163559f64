/*
 * Declares UserSetExpSignal, a signal carrying one int; UserLevelUpSignal lives in
 * UserSetExpSignal.cs instead, so search by type name.
 */
using strange.extensions.signal.impl; // for Signal<> classes
using strange.extensions.dispatcher.eventdispatcher.api;

public class UserSetExpSignal : Signal<int> {

}
