/*
 * A StrangeIoC signal passing one LoginType, imported from rot.main.login, to its listeners.
 */
using UnityEngine;
using strange.extensions.signal.impl;
using rot.main.login;

namespace rot.main.signals
{
    public class ShowUserBindingPopupSignal:Signal<LoginType>
    {
    }
}
