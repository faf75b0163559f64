/*
 * A StrangeIoC signal in the global namespace carrying one UserSyncGoldParameter.
 */
using strange.extensions.signal.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

public class UserSyncGoldSignal : Signal<UserSyncGoldParameter> {

}
