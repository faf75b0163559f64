/*
 * Inventory records and their conversion into client collect data. A hero item turns into
 * HeroCollectData: its type string is parsed as a CollectType name, skill levels are taken from
 * its skill list, and equipment ids are laid into six fixed slots. Material items convert into
 * collect data carrying their count. The other types are plain containers whose public fields are
 * filled by whatever deserializes them.
 */
using System.Collections;

namespace rot.net
{
    public class HeroCollectItem : InventoryItem
    {
        public int upgradeExp;
        public int upgradeLevel;
        public int exp;
        public int level;
        public ArrayList equipmentCollectIds;
        public int flags;
        public SkillData skillData;

        public HeroCollectItem()
        {
        }

        /// <summary>
        /// The type string must name a CollectType member or hold a number, or Enum.Parse throws.
        /// Each equipmentCollectIds element must be a boxed int for the unboxing cast to succeed.
        /// </summary>
        public HeroCollectData ToHeroCollectData()
        {
            HeroCollectData data = new HeroCollectData();
            data.collectID = collectId;
            data.collectType = (CollectType)System.Enum.Parse(typeof(CollectType), type);
            data.enchantExp = upgradeExp;
            data.enchantLv = upgradeLevel;
            data.activeSkillLevel = GetLevel(SkillTypes.Active);
            data.passiveSkillLevel = GetLevel(SkillTypes.Passive);
            data.primarySkillLevel = GetLevel(SkillTypes.Primary);
            // Six slots are filled in order. Ids past the sixth are dropped and empty slots get
            // -1, so [12, 40] becomes [12, 40, -1, -1, -1, -1].
            data.equipmentIDs = new int[6];
            for (int i = 0; i < data.equipmentIDs.Length; i++)
            {
                if (i < equipmentCollectIds.Count)
                {
                    data.equipmentIDs[i] = (int) equipmentCollectIds[i];
                }
                else
                {
                    data.equipmentIDs[i] = -1;
                }
            }
            data.exp = exp;
            data.lv = level;
            data.ID = configId;
            data.IsLocked = isLocked();

            return data;
        }

        /// <summary>
        /// Returns the level of the first skill of the given type, or 1 when the hero has none of
        /// that type. skillData and its skills array must not be null.
        /// </summary>
        public int GetLevel(SkillTypes type)
        {
            for (int i = 0; i < skillData.skills.Length; i++)
            {
                if (skillData.skills[i].type == type)
                {
                    return skillData.skills[i].level;
                }
            }
            return 1;
        }

        /// <summary>
        /// Any positive flags value counts as locked.
        /// </summary>
        public bool isLocked()
        {
            return flags > 0;
        }
    }

    public class SkillData
    {
        public Skill[] skills;

        public SkillData()
        {
        }
    }

    /// <summary>
    /// configId and level start at -1, and type at the enum's zero value. isUndefined is true while
    /// any of the three still holds its default.
    /// </summary>
    public class Skill
    {
        private const SkillTypes undefinedType = 0;
        private const int undefinedConfigId = -1;
        private const int undefinedLevel = -1;

        public SkillTypes type;
        public int configId = undefinedConfigId;
        public int level = undefinedLevel;

        public Skill()
        {
        }

        public bool isUndefined()
        {
            return type == undefinedType || configId == undefinedConfigId || level == undefinedLevel;
        } 
    }

	public class HeroPage
	{
		public int configHeroId;
		public bool seen;
	    public int highestLevel = 1;

		/// <summary>
		/// True only when highestLevel is exactly 30.
		/// </summary>
		public bool maxLevelReached
		{
			get { return highestLevel == 30; }
		}
	}

    public class InventoryData
    {
        public HeroCollectItem[] heroCollectItems;
        public EquipmentCollectItem[] equipmentCollectItems;
        public ShardCollectItem[] shardCollectItems;
        public ScrollCollectItem[] scrollCollectItems;
        public MaterialCollectItem[] materialCollectItems;
        public SocketGemCollectItem[] socketGemCollectItems;
        public int maxHeroSlot;
        public int maxEquipmentSlot;

        public InventoryData()
        {
        }
    }

    public class MaterialCollectItem : InventoryItem
    {
        public int count;

        public MaterialCollectItem()
        {
        }

        /// <summary>
        /// The config and collect ids go to the constructor, and the count becomes quantity.
        /// </summary>
        public ReleaseNewHeroMaterialCollectData ToCollectData()
        {
            ReleaseNewHeroMaterialCollectData data = new ReleaseNewHeroMaterialCollectData(configId, collectId);
            data.quantity = count;
            return data;
        }
    }

    public class InventoryItem
    {
        public int collectId;
        public int configId;
        /// <summary>
        /// Kept as a string. ToHeroCollectData parses it into CollectType.
        /// </summary>
        public string type;

        public InventoryItem()
        {
        }
    }
}
