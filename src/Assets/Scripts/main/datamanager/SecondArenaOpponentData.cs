/*
 * Describes one arena opponent: profile values, formation, and the team as two parallel lists,
 * where listSlotHaveHero[i] is the team slot of listHeroDatas[i]. One constructor takes ready-made
 * lists and formation values. The other builds them from server OpponentHero and Formation
 * objects, turning each hero and its equipment into HeroData and EquipmentData. SetHeroes and
 * SetFormation rebuild the same state on an existing object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using rot.net;
using rot.net.model;

namespace rot.main.datamanager
{
    public class SecondArenaOpponentData
    {
        public string id;
        public string name;
        public int level;
        public string avatar;
        public int rank;
        public int winCount;
        public int secondArenaPoint;
        public int formationId;
        public int formationEnhanceLv;

        public List<HeroData> listHeroDatas = new List<HeroData>();
        public List<int> listSlotHaveHero = new List<int>();

        public SecondArenaOpponentData()
        { 
        }

        /// <summary>
        /// Stores the passed lists themselves, not copies, so later changes by the caller show up
        /// here; winCount stays 0.
        /// </summary>
        public SecondArenaOpponentData(string id, string name, string avatar, int level, int rank, int arenaPoint, 
            List<HeroData> heroDatas, List<int> listSlotHaveHero, int formationID, int formationEnhanceLv)
        {
            this.id = id;
            this.name = name;
            this.level = level;
            this.rank = rank;
            this.formationId = formationID;
            this.avatar = avatar;
            this.formationEnhanceLv = formationEnhanceLv;
            this.listSlotHaveHero = listSlotHaveHero;
            listHeroDatas = heroDatas;
            secondArenaPoint = arenaPoint;
            // Both counts come from the same list at this point, so they match; a null heroDatas
            // throws NullReferenceException here.
            DLog.Log("ss: " + listHeroDatas.Count + "  " + heroDatas.Count);
        }

        public SecondArenaOpponentData(string id, string name, string avatar, int level, int rank, int winCount, 
            int arenaPoint, List<OpponentHero> heroes, Formation formation)
        {
            this.id = id;
            this.name = name;
            this.avatar = avatar;
            this.level = level;
            this.rank = rank;
            secondArenaPoint = arenaPoint;
            this.winCount = winCount;
            // Formation and heroes write separate fields, so the order of these two calls does not
            // change the result.
            GenerateFormation(formation);
            GenerateHero(heroes);
        }

        /// <summary>
        /// Sorts the caller's heroes list in place by descending posInTeam, then fills both lists
        /// in that order. For example, positions 0, 2, 1 become 2, 1, 0, giving listSlotHaveHero
        /// [2, 1, 0].
        /// </summary>
        private void GenerateHero(List<OpponentHero> heroes)
        {
            listHeroDatas = new List<HeroData>();
            listSlotHaveHero = new List<int>();
            heroes.Sort(Comparer);
            for (int i = 0; i < heroes.Count; i++)
            {
                int level = heroes[i].level;
                int upgradeLevel = heroes[i].upgradeLevel;
                int id = heroes[i].configId;
                listHeroDatas.Add(new HeroData(id, level, upgradeLevel, getEquipmentDatas(heroes[i].equipments)));
                listSlotHaveHero.Add(heroes[i].posInTeam);
            }
        }

        /// <summary>
        /// Same rebuild as GenerateHero. It replaces both lists with new ones rather than clearing
        /// the old ones, so lists fetched earlier keep the previous team.
        /// </summary>
        public void SetHeroes(List<OpponentHero> heroes)
        {
            listHeroDatas = new List<HeroData>();
            listSlotHaveHero = new List<int>();
            heroes.Sort(Comparer);
            for (int i = 0; i < heroes.Count; i++)
            {
                int level = heroes[i].level;
                int upgradeLevel = heroes[i].upgradeLevel;
                int id = heroes[i].configId;
                listHeroDatas.Add(new HeroData(id, level, upgradeLevel, getEquipmentDatas(heroes[i].equipments)));
                listSlotHaveHero.Add(heroes[i].posInTeam);
            }
        }

        /// <summary>
        /// Skips entries whose configId is null or undefined, so the result can be shorter than the
        /// input; a null array throws NullReferenceException.
        /// </summary>
        List<EquipmentData> getEquipmentDatas(OpponentEquiment[] equiments)
        {
            List<EquipmentData> listResult = new List<EquipmentData>();
            for (int i = 0; i < equiments.Length; i++)
            {
                if(equiments[i].configId!= null && !equiments[i].configId.isUndefined())
                {
                    // The -1 is passed to EquipmentData as given; only configId and enhanceLevel
                    // come from the server entry.
                    EquipmentData equipmentData = new EquipmentData(equiments[i].configId, -1, equiments[i].enhanceLevel);
                    listResult.Add(equipmentData);
                }
            }
            return listResult;
        }

        private void GenerateFormation(Formation formation)
        {
            formationId = formation.configId;
            formationEnhanceLv = formation.enhanceLevel;
        }

        public void SetFormation(Formation formation)
        {
            formationId = formation.configId;
            formationEnhanceLv = formation.enhanceLevel;
        }

        public int GetFormationEnhanceLv()
        {
            return formationEnhanceLv;
        }

        public int GetFormationId()
        {
            return formationId;
        }

        public List<HeroData> GetListHeroDatas()
        {
            return listHeroDatas;
        }

        public List<int> GetListSlotHaveHero()
        {
            return listSlotHaveHero;
        }

        /// <summary>
        /// Compares b to a, which gives descending order; equal positions return 0, and List.Sort
        /// does not guarantee their relative order.
        /// </summary>
        private int Comparer(OpponentHero a, OpponentHero b)
        {
            return (b.posInTeam.CompareTo(a.posInTeam));
        }
    }
}
