/*
 * Tracks which heroes the player has collected, whether each has been seen, and the highest level
 * reached. Lookups go through a dictionary built lazily from heroPages and keyed by configHeroId.
 * Pages added later exist only in that dictionary, not in the heroPages array. Edits to existing
 * pages change the same objects the array holds.
 */
using System.Collections.Generic;

namespace rot.net
{
    public class HeroBookData
    {
        public HeroPage[] heroPages;
        /// <summary>
        /// Built on first use and never rebuilt, so replacing heroPages afterwards is not
        /// reflected.
        /// </summary>
        private Dictionary<int, HeroPage> dic;

        public HeroBookData()
        {
        }

        public bool HasHero(int configID)
        {
            Dictionary<int, HeroPage> dic = GetDictionary();
            return dic.ContainsKey(configID);
        }

        public bool HasSeen(int configID)
        {
            Dictionary<int, HeroPage> dic = GetDictionary();
            if (dic.ContainsKey(configID))
            {
                return dic[configID].seen;
            }
            return false;
        }

        public void SetHasSeen(int configId)
        {
            Dictionary<int, HeroPage> dic = GetDictionary();
            if (dic.ContainsKey(configId))
            {
                dic[configId].seen = true;
            }
        }

        /// <summary>
        /// Returns the existing page when configId is already present. A new page starts unseen at
        /// level 1.
        /// </summary>
        public HeroPage AddNewPage(int configId)
        {
            Dictionary<int, HeroPage> dic = GetDictionary();
            if (!dic.ContainsKey(configId))
            {
                HeroPage heroPage = new HeroPage();
                heroPage.configHeroId = configId;
                heroPage.highestLevel = 1;
                heroPage.seen = false;
                this.dic.Add(configId, heroPage);
                return heroPage;
            }
            return dic[configId];
        }

        public int GetPageCount()
        {
            return GetDictionary().Count;
        }

        /// <summary>
        /// Only raises the level. A lower or equal level, or an unknown configId, changes nothing.
        /// </summary>
        public void SetHeroHighestLevel(int configId, int level)
        {
            Dictionary<int, HeroPage> dic = GetDictionary();
            if (dic.ContainsKey(configId) && level > dic[configId].highestLevel)
            {
                dic[configId].highestLevel = level;
            }
        }

	    public bool IsMaxLevelReached(int configID)
	    {
		    Dictionary<int, HeroPage> dic = GetDictionary();

		    return dic.ContainsKey(configID) && dic[configID].maxLevelReached;
	    }

        /// <summary>
        /// heroPages must be set before the first lookup. A repeated configHeroId makes
        /// Dictionary.Add throw.
        /// </summary>
        private Dictionary<int, HeroPage> GetDictionary()
        {
            if (dic == null)
            {
                dic = new Dictionary<int, HeroPage>();
                for (int i = 0; i < heroPages.Length; i++)
                {
                    dic.Add(heroPages[i].configHeroId, heroPages[i]);
                }
            }
            return dic;
        }
    }
}
