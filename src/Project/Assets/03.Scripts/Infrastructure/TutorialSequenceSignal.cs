/*
 * Declares a parameterless StrangeIoC signal, so its listeners receive no data when it is
 * dispatched.
 */
using strange.extensions.signal.impl;

namespace rot.main.tutorialSignal
{
    public class LoadTutorialDungeonSignal : Signal { }
}
