/*
 * Keeps the offline-mode cave list and answers queries about it. Init rebuilds the list from the
 * server mining data, with one GoldCave for every mine whose progress is not New. The list keeps a
 * fixed layout: at most one plunder cave, at index 0, followed by gold caves in insertion order.
 * AddGoldCavePlunder inserts at or replaces that front slot, and IndexOfCavePlunder looks only
 * there. The gold cave limit comes from the VIP privilege maxOfflineSlot, and the unlock level of
 * each mine slot is derived from the VIP config.
 */
using UnityEngine;
using System.Collections.Generic;
using rot.net;
using rot.main.datamanager;
using System;
using drataTo.Utils.Core;

namespace rot.dataManager.offlineMode
{
	public class OfflineModeDataManager
	{
		List<ICave> listCave = new List<ICave> ();

		List<int> vipLevelUnlockMine;


		public OfflineModeDataManager ()
		{
			Service.Set<OfflineModeDataManager> (this);
		}

		public void Init (MiningData miningData)
		{
			// A fresh local list is built and assigned at the end. Any plunder cave in the old
			// list is therefore dropped by Init.
			List<ICave> listCave = new List<ICave> ();
			for (int i = 0; i < miningData.mines.Length; i++) {
				Mine mine = miningData.mines[i];
				if (mine.GetProgress () != Mine.Progress.New) {
					MyMineData myMineData = new MyMineData (mine);
					GoldCave goldCave = new GoldCave (myMineData);
					listCave.Add (goldCave);
				}
			}
			this.listCave = listCave;
		}

		#region Get

		public List<ICave> GetListCave ()
		{
			return listCave;
		}

		/// <summary>
		/// Returns gold caves only, in list order, skipping the plunder cave. The list is new, but
		/// the caves are the same objects.
		/// </summary>
		public List<GoldCave> GetListGoldCaves ()
		{
			List<GoldCave> goldCaves = new List<GoldCave> ();
			for (int i = 0; i < listCave.Count; i++) {
				if (listCave [i].caveType == CaveType.GOLD) {
					goldCaves.Add (listCave [i] as GoldCave);
				}
			}

			return goldCaves;
		}

		public GoldCave GetGoldCaveWithMineId (int mineID)
		{
			List<GoldCave> goldCaves = GetListGoldCaves ();
			// Only the first MaxGoldCave gold caves are searched. With a limit of 2 and 3 gold
			// caves, the third never matches. The method returns null when nothing matches.
			for (int i = 0; i < MaxGoldCave(); i++)
			{
				if (i < goldCaves.Count )
				{
					
					MyMineData mine = goldCaves [i].GetMyMineData ();
					if (mine.data.id == mineID)
					{
						return goldCaves [i];
					}
				}
			}

			return null;
		}

		public void AddGoldCavePlunder (ICave cave)
		{
			if (cave.caveType != CaveType.GOLD_PLUNDER) {
				return;
			}
			// A plunder cave goes in front when there is none, or replaces the one already at
			// index 0. Other cave types are ignored.
			int index = IndexOfCavePlunder ();
			if (index == -1) {
				listCave.Insert (0, cave);
			} else {
				listCave [index] = cave;
			}
		}

		public void AddGoldCave(ICave cave)
		{
			// Gold caves are appended only while the count of caves other than the front plunder
			// stays below the VIP limit.
			if (cave.caveType != CaveType.GOLD || IsMaxGoldCave()) 
			{
				return;
			}
			listCave.Add (cave);
		}

		public void RemoveCave (ICave cave)
		{
			if (listCave.Contains (cave)) {
				listCave.Remove (cave);
			}
		}

		public int IndexOfCave (ICave cave)
		{
			return listCave.IndexOf (cave);
		}

		public int CaveCount ()
		{
			return listCave.Count;
		}

		public int GetGoldCaveCount ()
		{
			int count = 0;

			for (int i = 0; i < listCave.Count; i++) {
				if (listCave [i].caveType == CaveType.GOLD) {
					count++;
				}
			}

			return count;
		}

		public GoldCavePlunder GetGoldCavePlunder ()
		{
			int index = IndexOfCavePlunder ();
			if (index != -1) {
				return listCave [index] as GoldCavePlunder;
			}
			return null;
		}

		public ICave GetCaveInfo (int index)
		{
			if (index >= 0 && index < CaveCount()) {
				return listCave [index];
			}
			return null;
		}

		// The cave a mining team works: the plunder for the arena team, else the team's gold cave (MINING_1 the first).
		public ICave GetCaveInfo (Purpose team)
		{
			if (team == Purpose.MINING_ARENA) {
				return GetGoldCavePlunder ();
			}
			int index = (int)team - (int)Purpose.MINING_1;
			List<GoldCave> goldCaves = GetListGoldCaves ();
			return index >= 0 && index < goldCaves.Count ? goldCaves [index] : null;
		}

		public int IndexOfCavePlunder ()
		{

			// A plunder cave is recognised only at index 0. Anywhere else, this returns -1.
			return  CaveCount () > 0 && listCave [0].caveType == CaveType.GOLD_PLUNDER ? 0 : -1;
		}

		public bool IsMaxGoldCave ()
		{
			// The front plunder cave is excluded from the count. With a plunder cave, 2 gold caves
			// and a limit of 2, the count is 3 - 1 = 2, which is at least 2, so the limit is
			// reached.
			int num = IndexOfCavePlunder () == -1 ? 0 : 1;

			return listCave.Count - num >= MaxGoldCave ();
		}

		public int MaxGoldCave()
		{
			return Service.Get<UserData>().vipPrivileges.maxOfflineSlot;
		}

		public  bool IsUnlockMine(int mineId)
		{
			return Service.Get<UserData>().GetVipLevel() >= GetVipLevelUnlockMine(mineId);
		}

		/// <summary>
		/// The map is rebuilt on every call from the VIP levels "0" to "15". A level whose top slot
		/// (maxOfflineSlot - 1) is not yet mapped claims that slot and every lower unmapped slot.
		/// For example, with slots of 1, 1 and 3 for levels 0, 1 and 2: slot 0 maps to level 0,
		/// level 1 adds nothing, and slots 1 and 2 map to level 2.
		/// </summary>
		public  int GetVipLevelUnlockMine(int mineId)
		{
			Dictionary<int, int> vipLevelUnlockMine = new Dictionary<int, int>();

			for (int i = 0; i <= 15; i++)
			{
				var privileges = Service.Get<ConfigManager>().GetVipConfig().privileges[i.ToString()];

				if (!vipLevelUnlockMine.ContainsKey(privileges.maxOfflineSlot - 1))
				{
					vipLevelUnlockMine.Add(privileges.maxOfflineSlot - 1, i);

					for (int j = 0; j < privileges.maxOfflineSlot; j++)
					{
						if (!vipLevelUnlockMine.ContainsKey(j))
						{
							vipLevelUnlockMine.Add(j, i);
						}
					}
				}
			}

			if (vipLevelUnlockMine.ContainsKey(mineId))
			{
				return vipLevelUnlockMine[mineId];
			}
			// A slot that no level reaches returns 99, so IsUnlockMine treats it as locked.
			return 99;
		}

		/// <summary>
		/// True if the hero is in the team of any gold cave whose team differs from teamID, meaning
		/// that hero already defends another mine.
		/// </summary>
		public  bool IsInOtherDefenseTeam(int collectID, Purpose teamID)
		{
			var goldCaves = GetListGoldCaves();

			var userTeam = Service.Get<UserTeam>();

			for (int i = 0; i < goldCaves.Count; i++)
			{
				var myMine = goldCaves[i].GetMyMineData();

				var data = userTeam.GetTeamData(myMine.data.teamId);

				if (teamID != myMine.data.teamId && data.team.Contains(collectID))
				{
					return true;
				}
			}
			return false;
		}

		public  bool CanSearchMine()
		{
			var userData = Service.Get<UserData>();
			// The gold cost depends on how many searches the user has already made.
			var gold = Service.Get<ConfigManager>().GetMiningConfig().GetSearchCost(userData.miningData.searchCount);

			return userData.gold >= gold;
		}


		#endregion

		/// <summary>
		/// Whether the offline mode is enabled.
		/// </summary>
		/// <value><c>true</c> if enable offline mode; otherwise, <c>false</c>.</value>
		public bool IsEnable
		{
			get
			{
				return Service.Get<ConfigManager>().GetConstantConfig().enableOfflineMode;
			}
		}

		/// <summary>
		/// Only the plunder cave's saved HP is cleared. The call does nothing when there is no
		/// plunder cave.
		/// </summary>
		public void RefreshHeroDead (int heroCollectID)
		{
			var goldCavePlunder = GetGoldCavePlunder();
			if(goldCavePlunder != null)
			{
				goldCavePlunder.RefreshHeroDead(heroCollectID);
			}
		}
	}
}
