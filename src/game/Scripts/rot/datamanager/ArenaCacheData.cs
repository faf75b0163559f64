/*
 * Caches arena data on the client: opponent lists, four leaderboards, match records, battle logs,
 * a float key and a pending rank. The constructor passes the instance to Service.Set. Record and
 * battle log lists are rebuilt from the UserData that Service.Get returns. The leaderboard update
 * methods clear their list and refill it in place, so a list reference taken from a getter sees
 * the new rows. AddRecordData writes the records back into UserData.pvpData.pvpRecords, which
 * keeps the cache and the user data in step.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.dataManager;
using rot.net;
using rot.net.model;

namespace rot.main.datamanager
{
	public class ArenaCacheData
	{
		private float KeySeconArena;

		/// <summary>
		/// Starts at -1 and stays there until SetUpdateNewRank stores a value; Reset does not
		/// restore it.
		/// </summary>
		private int newRank = -1;

		/// <summary>
		/// This class only ever sets the three rank fields to -1, in
		/// UpdateCurrentLeaderboardGlobal.
		/// </summary>
		public int Rank1Leaderboard;

		public int Rank2Leaderboard;

		public int Rank3Leaderboard;

		public ArenaCacheData()
		{
			Service.Set<ArenaCacheData>(this);
		}

		/// <summary>
		/// Replaces each list with a new empty one rather than clearing it, so lists handed out
		/// earlier keep their old items. newRank, the three rank fields and the second arena
		/// opponent are left unchanged. recordData becomes empty rather than null, so a later
		/// AddRecordData does not reload from UserData.
		/// </summary>
		public void Reset()
		{
			this.arenaOpponentDatas = new List<ArenaOpponentData>();
			this.currentleaderboardglobal = new List<WrapContentData>();
			this.currentleaderboardfriend = new List<WrapContentData>();
			this.previousleaderboardglobal = new List<WrapContentData>();
			this.previousleaderboardfriend = new List<WrapContentData>();
			this.KeySeconArena = 0f;
			this.recordData = new List<WrapContentData>();
			this.secondArenaBattleLogData = new List<WrapContentData>();
			this.seasonalRewardData = new List<WrapContentData>();
		}

		public void CacheKeyArena(float key)
		{
			this.KeySeconArena = key;
		}

		public float GetKeyArena()
		{
			return this.KeySeconArena;
		}

		/// <summary>
		/// Stores the caller's list itself, so RemoveOpponentData later removes from that same
		/// list.
		/// </summary>
		public void CacheOpponentDatas(List<ArenaOpponentData> arenaOpponentDatas)
		{
			this.arenaOpponentDatas = arenaOpponentDatas;
		}

		public List<ArenaOpponentData> GetArenaOpponentDatas()
		{
			return this.arenaOpponentDatas;
		}

		/// <summary>
		/// If no opponent has this id, the lookup gives null, Contains(null) is false for a list
		/// without null entries, and nothing is removed. When ids repeat, only the first match is
		/// removed.
		/// </summary>
		public void RemoveOpponentData(string opponentID)
		{
			ArenaOpponentData arenaOpponentData = this.GetArenaOpponentData(opponentID);
			if (this.arenaOpponentDatas.Contains(arenaOpponentData))
			{
				this.arenaOpponentDatas.Remove(arenaOpponentData);
			}
		}

		public void CacheSecondArenaOpponentData(SecondArenaOpponentData opponentData)
		{
			this.secondarenaOpponentData = opponentData;
		}

		public SecondArenaOpponentData GetSecondArenaOpponentData()
		{
			return this.secondarenaOpponentData;
		}

		/// <summary>
		/// Linear scan comparing ids with string ==; returns the first match, or null if there is
		/// none.
		/// </summary>
		public ArenaOpponentData GetArenaOpponentData(string opponentID)
		{
			for (int i = 0; i < this.arenaOpponentDatas.Count; i++)
			{
				if (this.arenaOpponentDatas[i].id == opponentID)
				{
					return this.arenaOpponentDatas[i];
				}
			}
			return null;
		}

		public List<WrapContentData> GetCurrentLeaderBoardGlobal()
		{
			return this.currentleaderboardglobal;
		}

		/// <summary>
		/// Clears and refills the same list and resets the three rank fields to -1. It then sorts
		/// by arenaPoint, highest first: rows with 50, 200 and 120 points end as 200, 120, 50.
		/// List.Sort is not stable, so rows with equal points may swap.
		/// </summary>
		public void UpdateCurrentLeaderboardGlobal(SecondArenaLeaderBoardRank[] userData)
		{
			this.currentleaderboardglobal.Clear();
			this.Rank1Leaderboard = (this.Rank2Leaderboard = (this.Rank3Leaderboard = -1));
			for (int i = 0; i < userData.Length; i++)
			{
				CurrentLeaderBoardUserData currentLeaderBoardUserData = new CurrentLeaderBoardUserData();
				currentLeaderBoardUserData.MapValue(userData[i]);
				this.currentleaderboardglobal.Add(currentLeaderBoardUserData);
			}
			this.currentleaderboardglobal.Sort(new Comparison<WrapContentData>(this.CurrentLeaderboardComparer));
		}

		/// <summary>
		/// The arguments are swapped to give descending order. The as casts succeed because only
		/// CurrentLeaderBoardUserData items are added to this list.
		/// </summary>
		private int CurrentLeaderboardComparer(WrapContentData a, WrapContentData b)
		{
            CurrentLeaderBoardUserData currentLeaderBoardUserData = a as CurrentLeaderBoardUserData;
			CurrentLeaderBoardUserData currentLeaderBoardUserData2 = b as CurrentLeaderBoardUserData;
			return currentLeaderBoardUserData2.arenaPoint.CompareTo(currentLeaderBoardUserData.arenaPoint);
		}

		public List<WrapContentData> GetCurrentLeaderBoardFriend()
		{
			return this.currentleaderboardfriend;
		}

		/// <summary>
		/// Same mapping as the global board, but it keeps the server's order and leaves the rank
		/// fields alone.
		/// </summary>
		public void UpdateCurrentLeaderboardFriend(SecondArenaLeaderBoardRank[] userData)
		{
			this.currentleaderboardfriend.Clear();
			for (int i = 0; i < userData.Length; i++)
			{
				CurrentLeaderBoardUserData currentLeaderBoardUserData = new CurrentLeaderBoardUserData();
				currentLeaderBoardUserData.MapValue(userData[i]);
				this.currentleaderboardfriend.Add(currentLeaderBoardUserData);
			}
		}

		public List<WrapContentData> GetPreviousLeaderBoardGlobal()
		{
			return this.previousleaderboardglobal;
		}

		/// <summary>
		/// Keeps the server's order; the previous-season lists are never sorted here.
		/// </summary>
		public void UpdatePreviousLeaderboardGlobal(SecondArenaLeaderBoardRank[] userData)
		{
			this.previousleaderboardglobal.Clear();
			for (int i = 0; i < userData.Length; i++)
			{
				CurrentLeaderBoardUserData currentLeaderBoardUserData = new CurrentLeaderBoardUserData();
				currentLeaderBoardUserData.MapValue(userData[i]);
				this.previousleaderboardglobal.Add(currentLeaderBoardUserData);
			}
		}

		public List<WrapContentData> GetPreviousLeaderBoardFriend()
		{
			return this.previousleaderboardfriend;
		}

		public void UpdatePreviousLeaderboardFriend(SecondArenaLeaderBoardRank[] userData)
		{
			this.previousleaderboardfriend.Clear();
			for (int i = 0; i < userData.Length; i++)
			{
				CurrentLeaderBoardUserData currentLeaderBoardUserData = new CurrentLeaderBoardUserData();
				currentLeaderBoardUserData.MapValue(userData[i]);
				this.previousleaderboardfriend.Add(currentLeaderBoardUserData);
			}
		}

		/// <summary>
		/// Builds a fresh list on every call from UserData.pvpData.pvpRecords and sorts it by
		/// battleEndTime, highest first. That field is a string, so the order comes from string
		/// comparison rather than time comparison. The new list also replaces recordData, which
		/// AddRecordData then extends.
		/// </summary>
		public List<WrapContentData> GetArenaRecordDatas()
		{
			this.recordData = new List<WrapContentData>();
			UserData userData = Service.Get<UserData>();
			for (int i = 0; i < userData.pvpData.pvpRecords.Length; i++)
			{
				ArenaRecordData arenaRecordData = new ArenaRecordData();
				arenaRecordData.MapValue(userData.pvpData.pvpRecords[i]);
				this.recordData.Add(arenaRecordData);
			}
            this.recordData.Sort(new System.Comparison<WrapContentData>(this.Comparer));
			return this.recordData;
		}

		/// <summary>
		/// Rebuilt on every call from userSecondArenaData.battleLogs and sorted by timeInSeconds,
		/// largest first.
		/// </summary>
		public List<WrapContentData> GetSecondArenaBattleLogDatas()
		{
			this.secondArenaBattleLogData = new List<WrapContentData>();
			UserData userData = Service.Get<UserData>();
			for (int i = 0; i < userData.userSecondArenaData.battleLogs.Length; i++)
			{
				SecondArenaRecordData secondArenaRecordData = new SecondArenaRecordData();
				secondArenaRecordData.MapValue(userData.userSecondArenaData.battleLogs[i]);
				this.secondArenaBattleLogData.Add(secondArenaRecordData);
			}
            this.secondArenaBattleLogData.Sort(new System.Comparison<WrapContentData>(this.BattleLogComparer));
			return this.secondArenaBattleLogData;
		}

		private int Comparer(WrapContentData a, WrapContentData b)
		{
			ArenaRecordData arenaRecordData = a as ArenaRecordData;
			ArenaRecordData arenaRecordData2 = b as ArenaRecordData;
			return arenaRecordData2.battleEndTime.CompareTo(arenaRecordData.battleEndTime);
		}

		private int BattleLogComparer(WrapContentData a, WrapContentData b)
		{
			SecondArenaRecordData secondArenaRecordData = a as SecondArenaRecordData;
			SecondArenaRecordData secondArenaRecordData2 = b as SecondArenaRecordData;
			return secondArenaRecordData2.timeInSeconds.CompareTo(secondArenaRecordData.timeInSeconds);
		}

		/// <summary>
		/// Loads records from UserData first if none are cached. It then converts every cached
		/// record back to a PvpRecord, adds the new one last, and stores the array in UserData. The
		/// cached order is sorted only after GetArenaRecordDatas has run. For example, two cached
		/// records plus one new give an array of three, with the new record at index 2.
		/// </summary>
		public void AddRecordData(ArenaRecordData data)
		{
			if (this.recordData == null)
			{
				this.GetArenaRecordDatas();
			}
			List<PvpRecord> list = new List<PvpRecord>();
			for (int i = 0; i < this.recordData.Count; i++)
			{
				list.Add(((ArenaRecordData)this.recordData[i]).Convert());
			}
			list.Add(data.Convert());
			this.recordData.Add(data);
			Service.Get<UserData>().pvpData.pvpRecords = list.ToArray();
			UnityEngine.DLog.Log("afterL :" + this.recordData.Count);
		}

		public void SetUpdateNewRank(int rank)
		{
			this.newRank = rank;
		}

		public int GetUpdateNewRank()
		{
			return this.newRank;
		}

		private List<ArenaOpponentData> arenaOpponentDatas = new List<ArenaOpponentData>();

		private List<WrapContentData> currentleaderboardglobal = new List<WrapContentData>();

		private List<WrapContentData> currentleaderboardfriend = new List<WrapContentData>();

		private List<WrapContentData> previousleaderboardglobal = new List<WrapContentData>();

		private List<WrapContentData> previousleaderboardfriend = new List<WrapContentData>();

		private UserSecondArenaData userSecondArenaData;

		private ArenaOpponentData arenaOpponentData;

		private SecondArenaOpponentData secondarenaOpponentData;

        private System.Collections.Generic.List<WrapContentData> recordData;

        private System.Collections.Generic.List<WrapContentData> secondArenaBattleLogData;

		private List<WrapContentData> seasonalRewardData;
    }
}
