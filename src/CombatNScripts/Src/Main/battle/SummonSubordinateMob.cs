/*
 * Three-argument signal: listeners receive a MonsterData, an EntityAbilities and a Unity Vector3.
 */
using strange.extensions.signal.impl;
using UnityEngine;

namespace rot.main.signals
{
	public class SummonSubordinateMob : Signal<MonsterData, EntityAbilities, Vector3>
	{
	}
}
