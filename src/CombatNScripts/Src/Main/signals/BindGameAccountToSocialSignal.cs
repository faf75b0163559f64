/*
 * Signal whose single payload is a BindGameAccountToSocialParameter handed to listeners.
 */
using rot.utils;
using strange.extensions.signal.impl;

namespace rot.main.signals
{
    public class BindGameAccountToSocialSignal : Signal<BindGameAccountToSocialParameter>
    {
    }
}
