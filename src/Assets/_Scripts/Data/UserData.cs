using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.net;
using Assets.Scripts.net.model.userdata;

// The player's data on the client: the server's values (see rot.net.UserData) with the rules for
// resources and keys around them; views observe it by UpdateType.
public class UserData : rot.net.UserData, Observable<UserData>
{
	public enum KeyCode
	{
		Dungeon = 0,
		Tower = 1,
		Pvp = 2,
		OfflimeMode = 3,
		SecondArena = 4
	}

	private readonly Dictionary<Observer<UserData>, HashSet<int>> observers = new Dictionary<Observer<UserData>, HashSet<int>>();

	public UserData()
	{
		FillDefaults();
	}

	public void FillDefaults()
	{
		if (inventoryData == null) inventoryData = new InventoryData();
		if (teamData == null) teamData = new TeamsData();
		if (formationData == null) formationData = new FormationData();
		if (tutorialData == null) tutorialData = new TutorialData();
		if (eventData == null) eventData = new rot.net.EventData();
		if (friendData == null) friendData = new FriendData();
		if (heroBookData == null) heroBookData = new HeroBookData();
		if (mainQuestData == null) mainQuestData = new MainQuestData();
		if (crusadeData == null) crusadeData = new CrusadeData();
		if (dailyBossData == null) dailyBossData = new DailyBossData();
		if (defenseModeData == null) defenseModeData = new DefenseModeData();
		if (pvpData == null) pvpData = new PvpData();
		if (userGuildData == null) userGuildData = new UserGuildData();
		if (analyticsData == null) analyticsData = new AnalyticsData();
		if (shopData == null) shopData = new ShopData();
		if (slotMachineData == null) slotMachineData = new SlotMachineData();
		if (secondVipData == null) secondVipData = new SecondVipData();
		if (vipPrivileges == null) vipPrivileges = new VipPrivileges();
		if (mapData == null) mapData = new WorldMapData();
		if (achievementData == null) achievementData = new AchievementData();
		if (miningData == null) miningData = new rot.dataManager.offlineMode.MiningData();
		if (messages == null) messages = new UserMessages();
		if (userSecondArenaData == null) userSecondArenaData = new UserSecondArenaData();
	}

	public string name
	{
		get { return displayName; }
	}

	public int GetLevel()
	{
		return UserTools.GetLevel(exp);
	}

	public rot.main.login.LoginType GetLoginType()
	{
		return (rot.main.login.LoginType)loginType;
	}

	public int GetVipLevel()
	{
		return vipExp;
	}

	public int GetVipPoint()
	{
		return vipPoint;
	}

	public void AddVipExp()
	{
		NotifyObservers(UpdateType.VIP_LEVEL.GetHashCode());
	}

	public int GetVipCheckInCount()
	{
		return secondVipData.dailyCheckInCount;
	}

	// A team slot stays locked until the player reaches the level the constants give for it.
	public bool IsLock(int slot)
	{
		int[] unlock = Service.Get<ConfigManager>().GetConstantConfig().teamSlotUnlockLevel;
		return unlock != null && slot >= 0 && slot < unlock.Length && GetLevel() < unlock[slot];
	}

	public void ChangeName(string newName)
	{
		displayName = newName;
		NotifyObservers(UpdateType.EXP.GetHashCode());
	}

	public void SwitchTheme(int themeId)
	{
		this.themeId = themeId;
		NotifyObservers(UpdateType.MAIN_THEME.GetHashCode());
	}

	public void SetCP(int value) { cp = value; NotifyObservers(UpdateType.CP.GetHashCode()); }

	public void SetGP(int value) { gp = value; NotifyObservers(UpdateType.GP.GetHashCode()); }

	public void SetDP(int value) { dp = value; NotifyObservers(UpdateType.DP.GetHashCode()); }

	public int GetClover() { return clover; }

	public void SetClover(int value) { clover = value; NotifyObservers(UpdateType.CLOVER.GetHashCode()); }

	public void AddClover(int value) { SetClover(clover + value); }

	public int GetGuildCoin() { return (int)guildCoin; }

	public void UpdateGuildCoin(long value) { guildCoin = value; NotifyObservers(UpdateType.GC.GetHashCode()); }

	public void SetRaidTicket(int value) { numOfRaidTickets = Math.Max(0, value); NotifyObservers(UpdateType.RAID_TICKET.GetHashCode()); }

	public void SubRaidTicket(int value) { SetRaidTicket(numOfRaidTickets - value); }

	public void AddDefenseModeSession()
	{
		defenseModeData.remainingEnterCount++;
		NotifyObservers(UpdateType.DEFENSE_SESSION.GetHashCode());
	}

	public void UpdateUserData()
	{
		foreach (UpdateType type in Enum.GetValues(typeof(UpdateType)))
		{
			NotifyObservers(type.GetHashCode());
		}
	}

	#region keys
	// Keys refill over time: a KeyData says when the key count is full again; the count now follows from the
	// limit and the refill interval in the constants.
	private KeyData GetKeyData(KeyCode code)
	{
		switch (code)
		{
			case KeyCode.Dungeon: return scenarioKey;
			case KeyCode.Tower: return towerKey;
			case KeyCode.Pvp: return pvpKey;
			case KeyCode.OfflimeMode: return mineAttackKey;
			default: return secondArenaKey;
		}
	}

	private void SetKeyData(KeyCode code, KeyData data)
	{
		switch (code)
		{
			case KeyCode.Dungeon: scenarioKey = data; break;
			case KeyCode.Tower: towerKey = data; break;
			case KeyCode.Pvp: pvpKey = data; break;
			case KeyCode.OfflimeMode: mineAttackKey = data; break;
			default: secondArenaKey = data; break;
		}
		NotifyObservers(KeyUpdateType(code).GetHashCode());
	}

	private static UpdateType KeyUpdateType(KeyCode code)
	{
		switch (code)
		{
			case KeyCode.Dungeon: return UpdateType.DUNGEON_KEY;
			case KeyCode.Tower: return UpdateType.TOWER_KEY;
			case KeyCode.Pvp: return UpdateType.PVP_KEY;
			case KeyCode.OfflimeMode: return UpdateType.OFFLINEMODE_KEY;
			default: return UpdateType.SECOND_ARENA_KEY;
		}
	}

	public int GetKeyLimit(KeyCode code)
	{
		return (int)Service.Get<ConfigManager>().GetConstantConfig().keyLimit[(int)code];
	}

	private int GetKeyInterval(KeyCode code)
	{
		return Math.Max(1, (int)Service.Get<ConfigManager>().GetConstantConfig().newKeyGenerateTime[(int)code]);
	}

	public int GetKey(KeyCode code, ref int secondsToNext)
	{
		KeyData data = GetKeyData(code);
		if (data == null)
		{
			secondsToNext = 0;
			return 0;
		}
		long now = Utils.UtcNowInSeconds();
		int interval = GetKeyInterval(code);
		long fullAt = string.IsNullOrEmpty(data.fullyRecoveredTime) ? now : long.Parse(data.fullyRecoveredTime);
		long remaining = Math.Max(0, fullAt - now);
		secondsToNext = remaining > 0 ? (int)(((remaining - 1) % interval) + 1) : 0;
		return (int)data.CurrentKey(now, GetKeyLimit(code), interval);
	}

	public int GetKey(KeyCode code)
	{
		int sec = 0;
		return GetKey(code, ref sec);
	}

	// Sets the count of keys now: below the limit the refill runs on; above it the extra are bonus keys.
	public void SetKey(KeyCode code, int count)
	{
		int limit = GetKeyLimit(code);
		int interval = GetKeyInterval(code);
		long now = Utils.UtcNowInSeconds();
		KeyData data = new KeyData();
		data.maxKey = limit;
		data.interval = interval;
		KeyData old = GetKeyData(code);
		int oldCount = old == null ? count : GetKey(code);
		if (count >= limit)
		{
			data.bonusKey = count - limit;
			data.fullyRecoveredTime = now.ToString();
		}
		else
		{
			long partial = 0;
			if (old != null && oldCount < limit && !string.IsNullOrEmpty(old.fullyRecoveredTime))
			{
				long remaining = Math.Max(0, long.Parse(old.fullyRecoveredTime) - now);
				partial = remaining % interval;
			}
			long missing = limit - Math.Max(0, count);
			data.fullyRecoveredTime = (now + (partial > 0 ? (missing - 1) * interval + partial : missing * interval)).ToString();
		}
		SetKeyData(code, data);
	}

	public void AddKeys(KeyCode code, int quantity)
	{
		SetKey(code, Math.Max(0, GetKey(code) + quantity));
	}

	public int GetDungeonKey() { return GetKey(KeyCode.Dungeon); }

	public int dungeonKeys { get { return GetDungeonKey(); } }

	public int GetDungeonKey(ref int sec) { return GetKey(KeyCode.Dungeon, ref sec); }

	public void SetDungeonKey(KeyData data) { SetKeyData(KeyCode.Dungeon, data); }

	public void AddDungeonKey(int quantity) { AddKeys(KeyCode.Dungeon, quantity); }

	public void SubDungeonKey(int quantity) { AddKeys(KeyCode.Dungeon, -quantity); }

	public int GetPvpKey() { return GetKey(KeyCode.Pvp); }

	public int GetPvpKey(ref int sec) { return GetKey(KeyCode.Pvp, ref sec); }

	public void SubPvpKey() { AddKeys(KeyCode.Pvp, -1); }

	public int GetTowerKey() { return GetKey(KeyCode.Tower); }

	public int GetTowerKey(ref int sec) { return GetKey(KeyCode.Tower, ref sec); }

	public void SetTowerKey(int count) { SetKey(KeyCode.Tower, count); }

	public int GetSecondArenaKey(ref int sec) { return GetKey(KeyCode.SecondArena, ref sec); }

	public void SetSecondArenaKey(int count) { SetKey(KeyCode.SecondArena, count); }

	public int GetOfflineModeKey() { return GetKey(KeyCode.OfflimeMode); }

	public int GetOfflineModeKey(ref int sec) { return GetKey(KeyCode.OfflimeMode, ref sec); }

	public void SetOfflineModeKey(int count) { SetKey(KeyCode.OfflimeMode, count); }
	#endregion

	#region Observer
	public void AddObserver(Observer<UserData> observer, int type)
	{
		HashSet<int> types;
		if (!observers.TryGetValue(observer, out types))
		{
			types = new HashSet<int>();
			observers.Add(observer, types);
		}
		types.Add(type);
	}

	public void RemoveObserver(Observer<UserData> observer)
	{
		observers.Remove(observer);
	}

	public void NotifyObservers(int type)
	{
		foreach (KeyValuePair<Observer<UserData>, HashSet<int>> observer in new List<KeyValuePair<Observer<UserData>, HashSet<int>>>(observers))
		{
			if (observer.Value.Contains(type))
			{
				observer.Key.UpdateObserver(this, type);
			}
		}
	}
	#endregion
}
