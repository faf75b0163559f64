/*
 * A signal that passes an int and then a string to listeners on dispatch.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using rot.main.forceUpdate;

public class OnLoginErrorSignal : Signal<int, string>
{
}
