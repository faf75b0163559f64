/*
 * Declares a global signal carrying StartTowerOfDevilParameter, the same payload as the start
 * request.
 */
using strange.extensions.signal.impl;
public class StartTowerOfDevilRequestCallBack : Signal<StartTowerOfDevilParameter>{}
