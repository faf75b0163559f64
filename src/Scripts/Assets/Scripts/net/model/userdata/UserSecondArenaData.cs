using System.Collections.Generic;
using LitJson2;
using Sfs2X.Entities.Data;

namespace Assets.Scripts.net.model.userdata
{
	// The player's second-arena state as the server sends it: seasons, ranks, battle logs and end-of-season rewards claimed.
	public class UserSecondArenaData
	{
		public SecondArenaSeason currentSeason = new SecondArenaSeason();
		public SecondArenaSeason previousSeason = new SecondArenaSeason();
		public LeaderBoardRank leaderBoardRank = new LeaderBoardRank();
		public LeaderBoardRank previousSeasonLeaderBoardRank = new LeaderBoardRank();
		public int highestRank = -1;
		public bool upRank;
		public int readRankRulingNotificationOfSeason = -1;
		public BattleLog[] battleLogs = new BattleLog[0];
		public ClaimedEndSeasonReward[] claimedEndSeasonRewards = new ClaimedEndSeasonReward[0];

		public UserSecondArenaData()
		{
		}

		public void AddBattleLog(BattleLog battleLog)
		{
			List<BattleLog> logs = new List<BattleLog>(battleLogs);
			logs.Add(battleLog);
			battleLogs = logs.ToArray();
		}
	}

	public class SecondArenaSeason
	{
		public int id;

		public SecondArenaSeason()
		{
		}
	}

	// A rank on a season's leader board with the arena points it stands on.
	public class LeaderBoardRank
	{
		public int rank = -1;
		public ArenaPoint arenaPoint = new ArenaPoint();

		public LeaderBoardRank()
		{
		}

		public LeaderBoardRank(int rank, ArenaPoint arenaPoint)
		{
			this.rank = rank;
			this.arenaPoint = arenaPoint;
		}
	}

	public class ArenaPoint
	{
		public int seasonId;
		public int point;
		public int matchCount;
		public int winCount;
		public int winStreak;

		public ArenaPoint()
		{
		}

		public ArenaPoint(int seasonId)
		{
			this.seasonId = seasonId;
		}
	}

	// One second-arena battle the player fought, as the attacker.
	public class BattleLog
	{
		public int seasonId;
		public string timeInSeconds = "0";
		public bool win;
		public int attackerPostBattleArenaPoint;
		public int attackerArenaPointAdjustment;
		public string defenderId = string.Empty;
		public string defenderDisplayName = string.Empty;
		public string defenderAvatar = string.Empty;
		public int defenderLevelAtBattleTime;

		public BattleLog()
		{
		}

		public BattleLog(ISFSObject obj)
		{
			BattleLog log = JsonMapper.ToObject<BattleLog>(obj.ToJson());
			seasonId = log.seasonId;
			timeInSeconds = log.timeInSeconds;
			win = log.win;
			attackerPostBattleArenaPoint = log.attackerPostBattleArenaPoint;
			attackerArenaPointAdjustment = log.attackerArenaPointAdjustment;
			defenderId = log.defenderId;
			defenderDisplayName = log.defenderDisplayName;
			defenderAvatar = log.defenderAvatar;
			defenderLevelAtBattleTime = log.defenderLevelAtBattleTime;
		}
	}

	public class ClaimedEndSeasonReward
	{
		public int seasonId;

		public ClaimedEndSeasonReward()
		{
		}
	}
}
