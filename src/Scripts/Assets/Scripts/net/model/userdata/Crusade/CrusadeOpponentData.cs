/*
 * Opponent team for a crusade node, stored as an array of hero slots in which a configId of -1 is
 * skipped as empty. Hp is read and written per slot and summed over filled slots to decide whether
 * the team is beaten. The team is also turned into HeroData lists, with gear rebuilt per slot by
 * GetEquipments.
 */
using System.Collections.Generic;

namespace rot.net
{
    public class CrusadeOpponentData
    {
        public string userId = string.Empty;
        public string displayName = string.Empty;
        public string avatar = string.Empty;
        public int userLevel;
        public int powerMeasurement;
        public Formation formation;
        public CrusadeOpponentHero[] heroes;

        public CrusadeOpponentData()
        {
        }

        public int getPowerMeasurement()
        {
            return powerMeasurement;
        }

        /// <summary>
        /// Sets hp on the first hero with this config id and returns true, or returns false when no
        /// slot has it.
        /// </summary>
        public bool setHeroCurrentHp(int configHeroId, int currentHp)
        {
            foreach (CrusadeOpponentHero hero in heroes)
            {
                if (hero.configId == configHeroId)
                {
                    hero.setCurrentHp(currentHp);
                    return true;
                }
            }
            return false;
        }

        public bool isAllHeroesDead()
        {
            return currentTotalHp() == 0;
        }

        /// <summary>
        /// Example: slots with configIds 4, -1, 9 and hp 30, 50, 0 sum to 30, because the -1 slot
        /// is skipped even though it holds hp.
        /// </summary>
        public int currentTotalHp()
        {
            int total = 0;
            foreach (CrusadeOpponentHero hero in heroes)
            {
                if (hero.configId == -1)
                {
                    continue;
                }
                total += hero.currentHp;
            }
            return total;
        }

        public float GetHeroHP(int index)
        {
            return heroes[index].currentHp;
        }

        public float GetHeroMaxHp(int index)
        {
            return heroes[index].maxHp;
        }

        /// <summary>
        /// The float cast keeps the fraction, so 30 of 120 gives 0.25; a maxHp of 0 gives Infinity
        /// or NaN instead of throwing.
        /// </summary>
        public float GetHeroPercent(int index)
        {
            return (float)heroes[index].currentHp / heroes[index].maxHp;
        }

        /// <summary>
        /// Keeps filled slots that are alive, or all filled slots when includeDead is true, and
        /// passes the slot index to GetEquipments so each hero gets its own gear.
        /// </summary>
        public List<HeroData> GetHeroData(bool includeDead = false)
        {
            var heroList = new List<HeroData>();
            for (int i = 0; i < heroes.Length; i++)
            {
                var hero = heroes[i];
                if (hero.configId > -1 && (hero.currentHp > 0 || includeDead))
                {
                    heroList.Add(new HeroData(hero.configId,
                        hero.level, hero.upgradeLevel,
                        GetEquipments(i)));
                }
            }

            return heroList;
        }

        /// <summary>
        /// Uses the same filter as GetHeroData, so the results line up: configIds -1, 12, 7 with hp
        /// 0, 0, 50 give [2], or [1, 2] with includeDead.
        /// </summary>
        public List<int> GetListSlotHaveHero(bool includeDead = false)
        {
            var listSlotHaveHero = new List<int>();

            for (int i = 0; i < heroes.Length; i++)
            {
                var hero = heroes[i];
                if (hero.configId > -1 && (hero.currentHp > 0 || includeDead))
                {
                    listSlotHaveHero.Add(i);
                }
            }

            return listSlotHaveHero;
        }

        /// <summary>
        /// Drops gear whose config id is null or undefined and passes 0 as the second EquipmentData
        /// argument.
        /// </summary>
        private List<EquipmentData> GetEquipments(int index)
        {
            var equipments = heroes[index].equipments;
            var eqs = new List<EquipmentData>();
            for (int i = 0; i < equipments.Length; i++)
            {
                if (equipments[i].configId != null && !equipments[i].configId.isUndefined())
                {
                    eqs.Add(new EquipmentData(equipments[i].configId, 0, equipments[i].enhanceLevel));
                }
            }

            return eqs;
        }
    }
}
