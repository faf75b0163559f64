/*
 * Signal carrying a Unity Vector3 and an ItemInfo to listeners, in that order.
 */
using rot.net.model;
using strange.extensions.signal.impl;
using UnityEngine;

namespace rot.main.signals
{
	public class DropItemSignal : Signal<Vector3, ItemInfo>
	{
	}
}
