/*
 * Declares a StrangeIoC signal that carries an UpdateResultDelayIAPSuccess payload to its
 * listeners.
 */
using strange.extensions.signal.impl;

namespace rot.main.shopsignals
{
    public class UpdateResultDelayIAPSuccessSignal : Signal<rot.command.UpdateResultDelayIAPSuccess> { }
}
