using System.Collections.Generic;
using rot.net;

// Everything the player has collected, by collect id: heroes, equipment, shards, socket gems, combine scrolls and
// release-hero materials. Views observe it by UpdateType.
public class UserCollectData : Observable<UserCollectData>
{
	public Dictionary<string, HeroCollectData> hero = new Dictionary<string, HeroCollectData>();
	public Dictionary<string, EquipmentCollectData> equipment = new Dictionary<string, EquipmentCollectData>();
	public Dictionary<string, ShardCollectData> shard = new Dictionary<string, ShardCollectData>();
	public Dictionary<string, GemCollectData> gem = new Dictionary<string, GemCollectData>();
	public Dictionary<string, CombineScrollCollectData> scroll = new Dictionary<string, CombineScrollCollectData>();
	public Dictionary<string, ReleaseNewHeroMaterialCollectData> releaseHeroMaterial = new Dictionary<string, ReleaseNewHeroMaterialCollectData>();

	private readonly Dictionary<int, EquipmentConfigId> equipmentConfigIds = new Dictionary<int, EquipmentConfigId>();
	private readonly Dictionary<Observer<UserCollectData>, HashSet<int>> observers = new Dictionary<Observer<UserCollectData>, HashSet<int>>();

	private static T Find<T>(Dictionary<string, T> map, int collectId) where T : class
	{
		T value;
		return map.TryGetValue(collectId.ToString(), out value) ? value : null;
	}

	#region heroes
	public HeroCollectData GetHeroCollectData(int collectId)
	{
		return Find(hero, collectId);
	}

	public void AddNewHero(int collectId, int configId, ReceiveCollectDataReason reason = ReceiveCollectDataReason.DEFAULT, bool throwEvent = true)
	{
		HeroCollectData data = new HeroCollectData();
		data.NewData(configId, 0, collectId);
		data.equipmentIDs = new int[] { -1, -1, -1, -1, -1, -1 };
		data.activeSkillLevel = 1;
		data.passiveSkillLevel = 1;
		data.primarySkillLevel = 1;
		hero[collectId.ToString()] = data;
		if (throwEvent)
		{
			NotifyObservers(UpdateType.COLLECT_HERO.GetHashCode());
		}
	}

	// A hero made by hand (the arena editor): kept under its collect id, or the next free one when it has none.
	public HeroCollectData AddNewHero(HeroData heroData)
	{
		int collectId = heroData.collectID;
		while (collectId <= 0 || hero.ContainsKey(collectId.ToString()))
		{
			collectId = collectId <= 0 ? hero.Count + 1 : collectId + 1;
		}
		HeroCollectData data = new HeroCollectData();
		data.NewData(heroData.heroID, 0, collectId, heroData.lv);
		data.exp = heroData.exp;
		data.enchantLv = heroData.enchantLv;
		data.enchantExp = heroData.enchantExp;
		data.equipmentIDs = new int[] { -1, -1, -1, -1, -1, -1 };
		data.activeSkillLevel = heroData.ActiveSkillLevel;
		data.passiveSkillLevel = heroData.PassiveSkillLevel;
		data.primarySkillLevel = heroData.PrimarySkillLevel;
		hero[collectId.ToString()] = data;
		NotifyObservers(UpdateType.COLLECT_HERO.GetHashCode());
		return data;
	}

	public void RemoveHero(int collectId, bool throwEvent = true)
	{
		HeroCollectData data = GetHeroCollectData(collectId);
		if (data == null)
		{
			return;
		}
		for (int i = 0; i < data.equipmentIDs.Length; i++)
		{
			EquipmentCollectData equip = GetEquipmentCollectData(data.equipmentIDs[i]);
			if (equip != null)
			{
				equip.SetHeroUse(-1, false);
			}
		}
		hero.Remove(collectId.ToString());
		if (throwEvent)
		{
			NotifyObservers(UpdateType.COLLECT_HERO.GetHashCode());
		}
	}

	public void ReplaceHero(int collectId, int configId)
	{
		HeroCollectData data = GetHeroCollectData(collectId);
		if (data != null)
		{
			data.ID = configId;
			NotifyObservers(UpdateType.UPGRADE_HERO.GetHashCode());
		}
	}

	public void SetHeroLv(int collectId, int level, int exp, bool throwEvent = true)
	{
		HeroCollectData data = GetHeroCollectData(collectId);
		if (data == null)
		{
			return;
		}
		data.lv = level;
		data.exp = exp;
		if (throwEvent)
		{
			NotifyObservers(UpdateType.UPGRADE_HERO.GetHashCode());
		}
	}

	public void SetHeroEnchantLv(int collectId, int enchantLv, int enchantExp)
	{
		HeroCollectData data = GetHeroCollectData(collectId);
		if (data == null)
		{
			return;
		}
		data.enchantLv = enchantLv;
		data.enchantExp = enchantExp;
		NotifyObservers(UpdateType.UPGRADE_HERO.GetHashCode());
	}

	public void SetHeroSkillLevel(TranscendSkillLevelUpType type, int collectId, int level)
	{
		HeroCollectData data = GetHeroCollectData(collectId);
		if (data == null)
		{
			return;
		}
		switch (type)
		{
			case TranscendSkillLevelUpType.ActiveSkill: data.activeSkillLevel = level; break;
			case TranscendSkillLevelUpType.PassiveSkill: data.passiveSkillLevel = level; break;
			case TranscendSkillLevelUpType.PrimarySkill: data.primarySkillLevel = level; break;
		}
		NotifyObservers(UpdateType.UPGRADE_HERO.GetHashCode());
	}

	public void SetHeroEquipment(int heroCollectId, int equipmentCollectId, int slot)
	{
		HeroCollectData data = GetHeroCollectData(heroCollectId);
		EquipmentCollectData equip = GetEquipmentCollectData(equipmentCollectId);
		if (data == null || equip == null)
		{
			return;
		}
		HeroUnEquipEquipment(heroCollectId, slot, false);
		HeroCollectData oldOwner = GetHeroCollectData(equip.GetCurrentHeroUse());
		if (oldOwner != null)
		{
			int index = System.Array.IndexOf(oldOwner.equipmentIDs, equipmentCollectId);
			if (index >= 0)
			{
				oldOwner.equipmentIDs[index] = -1;
			}
		}
		data.equipmentIDs[slot] = equipmentCollectId;
		equip.SetHeroUse(heroCollectId, false);
		NotifyObservers(UpdateType.EQUIP_EQUIPMENT.GetHashCode());
	}

	public void HeroUnEquipEquipment(int heroCollectId, int slot, bool throwEvent)
	{
		HeroCollectData data = GetHeroCollectData(heroCollectId);
		if (data == null || slot < 0 || slot >= data.equipmentIDs.Length)
		{
			return;
		}
		EquipmentCollectData equip = GetEquipmentCollectData(data.equipmentIDs[slot]);
		if (equip != null)
		{
			equip.SetHeroUse(-1, false);
		}
		data.equipmentIDs[slot] = -1;
		if (throwEvent)
		{
			NotifyObservers(UpdateType.EQUIP_EQUIPMENT.GetHashCode());
		}
	}

	public void SetLockCollectItem(int collectId, CollectType type, bool isLocked)
	{
		if (type == CollectType.HERO)
		{
			HeroCollectData data = GetHeroCollectData(collectId);
			if (data != null)
			{
				data.IsLocked = isLocked;
				NotifyObservers(UpdateType.HERO_LOCKED.GetHashCode());
			}
		}
	}

	public List<ICollectData> HeroList(IComparer<ICollectData> comparer, IGetCollectDataRule rule = null)
	{
		return Select(hero.Values, comparer, rule);
	}
	#endregion

	#region equipment
	public EquipmentCollectData GetEquipmentCollectData(int collectId)
	{
		return Find(equipment, collectId);
	}

	public EquipmentConfigId GetEquipmentConfigId(int collectId)
	{
		EquipmentConfigId id;
		return equipmentConfigIds.TryGetValue(collectId, out id) ? id : null;
	}

	public void SetEquipmentConfigId(int collectId, EquipmentConfigId configId, bool throwEvent)
	{
		equipmentConfigIds[collectId] = configId;
		EquipmentCollectData data = GetEquipmentCollectData(collectId);
		if (data != null && configId != null)
		{
			data.SetCustomConfigId(configId);
		}
		if (throwEvent)
		{
			NotifyObservers(UpdateType.COLLECT_EQUIPMENT.GetHashCode());
		}
	}

	public void AddNewEquipment(EquipmentConfigId configId, int collectId, ReceiveCollectDataReason reason, bool throwEvent)
	{
		EquipmentCollectData data = new EquipmentCollectData();
		data.collectID = collectId;
		equipment[collectId.ToString()] = data;
		SetEquipmentConfigId(collectId, configId, false);
		if (throwEvent)
		{
			NotifyObservers(UpdateType.COLLECT_EQUIPMENT.GetHashCode());
		}
	}

	// An equipment that a config id (an EquipmentConfigId's string form, as a number) names.
	public void AddNewEquipment(int configId, int collectId, ReceiveCollectDataReason reason, bool throwEvent)
	{
		AddNewEquipment(new EquipmentConfigId().ParseFromString(configId.ToString()), collectId, reason, throwEvent);
	}

	public void AddNewEquipment(int collectId, int configId)
	{
		EquipmentCollectData data = new EquipmentCollectData();
		data.collectID = collectId;
		equipment[collectId.ToString()] = data;
		data.SetCustomConfigId(configId);
		NotifyObservers(UpdateType.COLLECT_EQUIPMENT.GetHashCode());
	}

	public void RemoveEquipment(int collectId, bool throwEvent = true)
	{
		EquipmentCollectData data = GetEquipmentCollectData(collectId);
		if (data == null)
		{
			return;
		}
		HeroCollectData owner = GetHeroCollectData(data.GetCurrentHeroUse());
		if (owner != null)
		{
			int index = System.Array.IndexOf(owner.equipmentIDs, collectId);
			if (index >= 0)
			{
				owner.equipmentIDs[index] = -1;
			}
		}
		equipment.Remove(collectId.ToString());
		equipmentConfigIds.Remove(collectId);
		if (throwEvent)
		{
			NotifyObservers(UpdateType.COLLECT_EQUIPMENT.GetHashCode());
		}
	}

	public void SetEquipmentEnhanceLv(int collectId, int enhanceLv, int enhanceExp, bool throwEvent)
	{
		EquipmentCollectData data = GetEquipmentCollectData(collectId);
		if (data == null)
		{
			return;
		}
		data.enhanceLv = enhanceLv;
		data.enhanceExp = enhanceExp;
		if (throwEvent)
		{
			NotifyObservers(UpdateType.COLLECT_EQUIPMENT.GetHashCode());
		}
	}

	public void UnlockEquipmentSockets(int collectId, int count)
	{
		EquipmentCollectData data = GetEquipmentCollectData(collectId);
		if (data == null || count <= 0)
		{
			return;
		}
		List<int> sockets = new List<int>(data.sockets);
		for (int i = 0; i < count; i++)
		{
			sockets.Add(EquipmentCollectItem.EMPTY_SLOT);
		}
		data.sockets = sockets.ToArray();
		NotifyObservers(UpdateType.COLLECT_EQUIPMENT.GetHashCode());
	}

	public List<ICollectData> EquipmentList(IComparer<ICollectData> comparer, IGetCollectDataRule rule = null)
	{
		return Select(equipment.Values, comparer, rule);
	}
	#endregion

	#region socket gems
	public GemCollectData GetGemCollectData(int collectId)
	{
		return Find(gem, collectId);
	}

	public void AddNewGem(int configId, int collectId, ReceiveCollectDataReason reason = ReceiveCollectDataReason.DEFAULT, bool throwEvent = true)
	{
		gem[collectId.ToString()] = new GemCollectData(configId, collectId);
		if (throwEvent)
		{
			NotifyObservers(UpdateType.COLLECT_EQUIPMENT.GetHashCode());
		}
	}

	public void RemoveSocketGem(int collectId, bool throwEvent = true)
	{
		GemCollectData data = GetGemCollectData(collectId);
		if (data == null)
		{
			return;
		}
		EquipmentCollectData equip = GetEquipmentCollectData(data.GetEquipmentUsed());
		if (equip != null)
		{
			for (int i = 0; i < equip.sockets.Length; i++)
			{
				if (equip.sockets[i] == collectId)
				{
					equip.sockets[i] = EquipmentCollectItem.EMPTY_SLOT;
				}
			}
		}
		gem.Remove(collectId.ToString());
		if (throwEvent)
		{
			NotifyObservers(UpdateType.COLLECT_EQUIPMENT.GetHashCode());
		}
	}

	public void AddGemToEquipment(int equipmentCollectId, int gemCollectId, int socketIndex)
	{
		EquipmentCollectData equip = GetEquipmentCollectData(equipmentCollectId);
		GemCollectData data = GetGemCollectData(gemCollectId);
		if (equip == null || data == null)
		{
			return;
		}
		equip.AddGem(gemCollectId, socketIndex, false);
		data.SetEquipmentUse(equipmentCollectId, false);
		NotifyObservers(UpdateType.COLLECT_EQUIPMENT.GetHashCode());
	}

	public void RemoveGemFromEquipment(int equipmentCollectId, int gemCollectId)
	{
		EquipmentCollectData equip = GetEquipmentCollectData(equipmentCollectId);
		GemCollectData data = GetGemCollectData(gemCollectId);
		if (equip != null)
		{
			for (int i = 0; i < equip.sockets.Length; i++)
			{
				if (equip.sockets[i] == gemCollectId)
				{
					equip.sockets[i] = EquipmentCollectItem.EMPTY_SLOT;
				}
			}
		}
		if (data != null)
		{
			data.SetEquipmentUse(-1, false);
		}
		NotifyObservers(UpdateType.COLLECT_EQUIPMENT.GetHashCode());
	}

	public List<ICollectData> SocketGemList(IComparer<ICollectData> comparer, IGetCollectDataRule rule = null)
	{
		return Select(gem.Values, comparer, rule);
	}
	#endregion

	#region shards, scrolls, materials
	public List<ShardCollectData> GetShardCollectDataWithTower(int towerId)
	{
		List<ShardCollectData> list = new List<ShardCollectData>();
		foreach (ShardCollectData data in shard.Values)
		{
			ShardInfo info = data.GetShardInfo();
			if (info != null && info.towerId == towerId)
			{
				list.Add(data);
			}
		}
		return list;
	}

	// Acquiring a tower's devil takes one of each of that tower's shards.
	public void SubShardWithTower(int towerId)
	{
		foreach (ShardCollectData data in GetShardCollectDataWithTower(towerId))
		{
			data.quantities--;
			if (data.quantities <= 0)
			{
				shard.Remove(data.collectID.ToString());
			}
		}
		NotifyObservers(UpdateType.COLLECT_SHARD.GetHashCode());
	}

	public List<ICollectData> ShardList(IComparer<ICollectData> comparer, IGetCollectDataRule rule = null)
	{
		return Select(shard.Values, comparer, rule);
	}

	public CombineScrollCollectData GetCombineScrollCollectData(int collectId)
	{
		return Find(scroll, collectId);
	}

	public CombineScrollCollectData GetCombineScrollCollectDataByID(int configId)
	{
		foreach (CombineScrollCollectData data in scroll.Values)
		{
			if (data.ID == configId)
			{
				return data;
			}
		}
		return null;
	}

	public void SetScrollQuantity(int collectId, int quantity, bool throwEvent = false)
	{
		CombineScrollCollectData data = GetCombineScrollCollectData(collectId);
		if (data == null)
		{
			return;
		}
		data.quantity = quantity;
		if (quantity <= 0)
		{
			scroll.Remove(collectId.ToString());
		}
		if (throwEvent)
		{
			NotifyObservers(UpdateType.COMBINE_SCROLL.GetHashCode());
		}
	}

	public List<ICollectData> ScrollList(IComparer<ICollectData> comparer, IGetCollectDataRule rule = null)
	{
		return Select(scroll.Values, comparer, rule);
	}

	public int GetReleaseHeroMaterialQuantity(int configId)
	{
		ReleaseNewHeroMaterialCollectData data;
		return releaseHeroMaterial.TryGetValue(configId.ToString(), out data) ? data.quantity : 0;
	}

	public void UpdateReleaseHeroMaterialQuantity(ReleaseNewHeroMaterialCollectData data)
	{
		releaseHeroMaterial[data.ID.ToString()] = data;
		NotifyObservers(UpdateType.RELEASE_HERO_MATERIAL.GetHashCode());
	}
	#endregion

	private static List<ICollectData> Select<T>(IEnumerable<T> items, IComparer<ICollectData> comparer, IGetCollectDataRule rule) where T : ICollectData
	{
		List<ICollectData> list = new List<ICollectData>();
		foreach (T item in items)
		{
			if (rule == null || rule.IsSuitableConditions(item))
			{
				list.Add(item);
			}
		}
		if (comparer != null)
		{
			list.Sort(comparer);
		}
		return list;
	}

	#region Observer
	public void AddObserver(Observer<UserCollectData> observer, int type)
	{
		HashSet<int> types;
		if (!observers.TryGetValue(observer, out types))
		{
			types = new HashSet<int>();
			observers.Add(observer, types);
		}
		types.Add(type);
	}

	public void RemoveObserver(Observer<UserCollectData> observer)
	{
		observers.Remove(observer);
	}

	public void NotifyObservers(int type)
	{
		foreach (KeyValuePair<Observer<UserCollectData>, HashSet<int>> observer in new List<KeyValuePair<Observer<UserCollectData>, HashSet<int>>>(observers))
		{
			if (observer.Value.Contains(type))
			{
				observer.Key.UpdateObserver(this, type);
			}
		}
	}
	#endregion
}
