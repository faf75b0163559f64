/*
 * Signal carrying an int and an ItemInfo to its listeners, in that order.
 */
using rot.net.model;
using strange.extensions.signal.impl;

namespace rot.main.signals
{
	public class SpawnDestructibleChestSignal : Signal<int, ItemInfo>
	{
	}
}
