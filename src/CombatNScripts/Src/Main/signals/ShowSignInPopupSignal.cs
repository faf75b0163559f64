using strange.extensions.signal.impl;

namespace rot.main.signals
{
    // true opens the sign-in popup, false closes it (after a log-in)
    public class ShowSignInPopupSignal : Signal<bool>
    {
    }
}
