/*
 * Holds one arena opponent: public identity fields, a formation id with its enhance level, and two
 * parallel lists in which hero i sits in slot listSlotHaveHero[i]. One constructor keeps prebuilt
 * HeroData and slot lists as given. The other builds both lists from server OpponentHero entries
 * and reads the formation from a Formation, sorting the heroes by slot first.
 */
using System;
using System.Collections.Generic;
using rot.net;
using rot.net.model;
using UnityEngine;

namespace rot.main.datamanager
{
    /// <summary>
	/// Semi-full implementation of opponent user data for arena.
	/// </summary>
	public class ArenaOpponentData
	{
		public ArenaOpponentData()
		{
		}

        /// <summary>
        /// Stores both lists by reference, so later changes made by the caller show here. heroDatas
        /// must not be null, because its Count is logged.
        /// </summary>
        public ArenaOpponentData(string id, string name, string avatar, int level, int rank, List<HeroData> heroDatas, List<int> listSlotHaveHero, int formationID, int formationEnhanceLv)
		{
			this.id = id;
			this.name = name;
			this.level = level;
			this.rank = rank;
			this.formationId = formationID;
			this.avatar = avatar;
			this.formationEnhanceLv = formationEnhanceLv;
			this.listSlotHaveHero = listSlotHaveHero;
			this.listHeroDatas = heroDatas;
			UnityEngine.DLog.Log(string.Concat(new object[]
			{
				"ss: ",
				this.listHeroDatas.Count,
				"  ",
				heroDatas.Count
			}));
        }

		/// <summary>
		/// Reads the formation before the heroes; both arguments must be non-null.
		/// </summary>
		public ArenaOpponentData(string id, string name, string avatar, int level, int rank, List<OpponentHero> heroes, Formation formation)
		{
			this.id = id;
			this.name = name;
			this.avatar = avatar;
			this.level = level;
			this.rank = rank;
			this.GenerateFormation(formation);
			this.GenerateHero(heroes);
		}

		/// <summary>
		/// Sorts the caller's list in place by posInTeam, highest first, then fills both lists in
		/// that order. For example, slots 1, 4, 2 give the slot list 4, 2, 1.
		/// </summary>
		private void GenerateHero(List<OpponentHero> heroes)
		{
			this.listHeroDatas = new System.Collections.Generic.List<HeroData>();
			this.listSlotHaveHero = new List<int>();
			heroes.Sort(new Comparison<OpponentHero>(this.Comparer));
			for (int i = 0; i < heroes.Count; i++)
			{
				int level = heroes[i].level;
				int upgradeLevel = heroes[i].upgradeLevel;
				int configId = heroes[i].configId;
				this.listHeroDatas.Add(new HeroData(configId, level, upgradeLevel, this.getEquipmentDatas(heroes[i].equipments)));
				this.listSlotHaveHero.Add(heroes[i].posInTeam);
			}
		}

		private List<EquipmentData> getEquipmentDatas(OpponentEquiment[] equiments)
		{
			System.Collections.Generic.List<EquipmentData> list = new List<EquipmentData>();
			return list;
		}

		private void GenerateFormation(Formation formation)
		{
			this.formationId = formation.configId;
			this.formationEnhanceLv = formation.enhanceLevel;
		}

		public int GetFormationEnhanceLv()
		{
			return this.formationEnhanceLv;
		}

		public int GetFormationId()
		{
			return this.formationId;
		}

		public System.Collections.Generic.List<HeroData> GetListHeroDatas()
		{
			return this.listHeroDatas;
		}

		public System.Collections.Generic.List<int> GetListSlotHaveHero()
		{
			return this.listSlotHaveHero;
		}

		/// <summary>
		/// Comparing b before a gives descending order.
		/// </summary>
		private int Comparer(OpponentHero a, OpponentHero b)
		{
			return b.posInTeam.CompareTo(a.posInTeam);
		}

		public string id;

		public string name;

		public int level;

		public string avatar;

		public int rank;

		/// <summary>
		/// Neither constructor sets winCount, so it stays 0 unless assigned.
		/// </summary>
		public int winCount;

		private int formationId;

		private int formationEnhanceLv;

		private List<HeroData> listHeroDatas = new List<HeroData>();

		private List<int> listSlotHaveHero = new List<int>();
	}
}
