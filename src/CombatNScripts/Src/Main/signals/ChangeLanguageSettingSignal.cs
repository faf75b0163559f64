/*
 * Signal whose single argument is a string passed to its listeners.
 */
using strange.extensions.signal.impl;

namespace rot.main.signals
{
    public class ChangeLanguageSettingSignal : Signal<string>
    {
    }
}
