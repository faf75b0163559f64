/*
 * List-row data for one arena leaderboard entry; MapValue overwrites all six fields with the
 * same-named values of a SecondArenaLeaderBoardRank.
 */
using UnityEngine;

namespace rot.dataManager {
	public class CurrentLeaderBoardUserData : WrapContentData {
		public string userId;
		public string avatar;
		public int rank;
		public int arenaPoint;
		public int level;
		public string displayName;
		public CurrentLeaderBoardUserData() {
			
		}

		/// <summary>
		/// A null userData throws NullReferenceException before any field changes.
		/// </summary>
		public void MapValue(Assets.Scripts.net.model.userdata.SecondArenaLeaderBoardRank userData)
		{
			userId = userData.userId;
			avatar = userData.avatar;
			rank = userData.rank;
			arenaPoint = userData.arenaPoint;
			level = userData.level;
			displayName = userData.displayName;
		}
	}
}
