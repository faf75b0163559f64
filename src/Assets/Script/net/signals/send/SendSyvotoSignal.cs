using strange.extensions.signal.impl;

// Sends a test message to the server (SYVOTO_TEST); the echo comes back on ReceiveSyvotoSignal.
public class SendSyvotoSignal : Signal<string>
{
}
