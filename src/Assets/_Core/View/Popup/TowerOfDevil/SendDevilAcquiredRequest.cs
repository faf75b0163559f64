/*
 * Declares a global-namespace signal whose listeners receive a single int.
 */
using strange.extensions.signal.impl;
using rot.core.csharp;

public class SendDevilAcquiredRequest : Signal<int> { }
