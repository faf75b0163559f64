/*
 * Signal whose listeners receive a CellPos and then a MobSpawnInfo on dispatch.
 */
using rot.utils;
using strange.extensions.signal.impl;

namespace rot.main.signals
{
	public class SpawnEnemySignal : Signal<CellPos, MobSpawnInfo>
	{
	}
}
