/*
 * Holds a single map constant, CELL_FACTOR, a compile-time float fixed at 0.5.
 */
using rot.main.battle.scenarioBuildLogic;
using UnityEngine;
using UnityEngine.Assertions;
using rot.tools;

namespace rot.main.datamanager {
	public static class MapConstants {
		public const float CELL_FACTOR = 0.5f;
	}
}
