/*
 * Declares a global-namespace signal that carries one StartTowerOfDevilParameter.
 */
using strange.extensions.signal.impl;

public class SendStartTowerOfDevilRequest : Signal<StartTowerOfDevilParameter> { }
