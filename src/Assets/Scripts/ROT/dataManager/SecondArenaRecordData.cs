/*
 * List-row data for one arena battle-log entry; MapValue overwrites every field from a BattleLog,
 * and timeInSeconds stays the string the log carries rather than a parsed number.
 */
using UnityEngine;

namespace rot.dataManager {
	public class SecondArenaRecordData : WrapContentData {
		public int seasonId;
		public string timeInSeconds;
		public bool win;
		public int attackerPostBattleArenaPoint;
		public int attackerArenaPointAdjustment;
		public string defenderId;
		public string defenderDisplayName;
		public string defenderAvatar;
		public int defenderLevelAtBattleTime;
		public SecondArenaRecordData() {
			
		}

		/// <summary>
		/// Fields are copied one at a time, all value types or strings, so the record keeps no link
		/// to battleLog afterwards; a null battleLog throws NullReferenceException at the first
		/// read.
		/// </summary>
		public void MapValue(Assets.Scripts.net.model.userdata.BattleLog battleLog)
		{
			seasonId = battleLog.seasonId;
			timeInSeconds = battleLog.timeInSeconds;
			win = battleLog.win;
			attackerArenaPointAdjustment = battleLog.attackerArenaPointAdjustment;
			attackerArenaPointAdjustment = battleLog.attackerArenaPointAdjustment;
			defenderId = battleLog.defenderId;
			defenderDisplayName = battleLog.defenderDisplayName;
			defenderAvatar = battleLog.defenderAvatar;
			defenderLevelAtBattleTime = battleLog.defenderLevelAtBattleTime;
			attackerPostBattleArenaPoint = battleLog.attackerPostBattleArenaPoint;
		}
	}
}
