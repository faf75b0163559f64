/*
 * Declares a signal that passes a Unity GameObject and an int array.
 */
using strange.extensions.signal.impl;
using UnityEngine;

namespace rot.main.signals
{
    public class ShowMateListMemberPopupSignal : Signal<GameObject, int[]>
    {}
}
