/*
 * A global-namespace signal with no payload; its empty constructor only implicitly calls the base
 * Signal constructor.
 */
using strange.extensions.signal.impl;
public class LogoutSignal : Signal {
    public LogoutSignal() {
    }
}
