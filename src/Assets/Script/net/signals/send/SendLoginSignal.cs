/*
 * A signal carrying an ILoginParameter, so any implementation of that interface can be dispatched.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using rot.main.login;

public class SendLoginSignal : Signal<ILoginParameter>
{
}
