using System.Collections.Generic;
using Assets.Scripts.net.model.userdata;

namespace rot.net
{
	// The player's whole data as the server sends it (the "UserData" user variable, read with JsonMapper);
	// the client splits it into its UserData, UserCollectData and UserTeam.
	public class UserData
	{
		public string userId = string.Empty;
		public string userName = string.Empty;
		public string displayName = string.Empty;
		public string avatar = string.Empty;
		public int exp;
		public int gold;
		public int gem;
		public int cp;
		public int gp;
		public int dp;
		public long guildCoin;
		public int clover;
		public int vipPoint;
		public int vipExp;
		public int numOfRaidTickets;
		public int themeId;
		public int loginType;
		public string lastLoginTimeInSeconds = "0";
		public Purpose dungeonTeamID = Purpose.SCENARIO_1;

		public KeyData scenarioKey;
		public KeyData pvpKey;
		public KeyData towerKey;
		public KeyData secondArenaKey;
		public KeyData mineAttackKey;

		public InventoryData inventoryData;
		public TeamsData teamData;
		public FormationData formationData;
		public TutorialData tutorialData;
		public EventData eventData;
		public FriendData friendData;
		public HeroBookData heroBookData;
		public MainQuestData mainQuestData;
		public CrusadeData crusadeData;
		public DailyBossData dailyBossData;
		public DefenseModeData defenseModeData;
		public PvpData pvpData;
		public UserGuildData userGuildData;
		public AnalyticsData analyticsData;
		public ShopData shopData;
		public SlotMachineData slotMachineData;
		public SecondVipData secondVipData;
		public VipPrivileges vipPrivileges;
		public WorldMapData mapData = new WorldMapData();
		public AchievementData achievementData;
		public rot.dataManager.offlineMode.MiningData miningData;
		public UserMessages messages;
		public UserSecondArenaData userSecondArenaData;

		public UserData()
		{
		}

		public void UpdateSearchCount(int searchCount)
		{
			miningData.searchCount = searchCount;
		}

		// A new second-arena season began: the current one becomes the previous one.
		public void UpdateArenaNewSeason(SecondArenaSeason season)
		{
			userSecondArenaData.previousSeason = userSecondArenaData.currentSeason;
			userSecondArenaData.currentSeason = season;
		}

		// The client's UserData: the same values, with its own rules around them.
		public global::UserData ToUserData()
		{
			global::UserData data = new global::UserData();
			foreach (System.Reflection.FieldInfo f in typeof(UserData).GetFields())
			{
				f.SetValue(data, f.GetValue(this));
			}
			data.FillDefaults();
			return data;
		}

		public UserCollectData ToUserCollectData()
		{
			UserCollectData collect = new UserCollectData();
			if (inventoryData == null)
			{
				return collect;
			}
			if (inventoryData.heroCollectItems != null)
			{
				foreach (HeroCollectItem item in inventoryData.heroCollectItems)
				{
					HeroCollectData hero = item.ToHeroCollectData();
					collect.hero[hero.collectID.ToString()] = hero;
				}
			}
			if (inventoryData.equipmentCollectItems != null)
			{
				foreach (EquipmentCollectItem item in inventoryData.equipmentCollectItems)
				{
					EquipmentCollectData equipment = item.ToEquipmentCollectData();
					collect.equipment[equipment.collectID.ToString()] = equipment;
					collect.SetEquipmentConfigId(equipment.collectID, item.uncompressedConfigId, false);
				}
				// an equipment a hero wears is in use by that hero
				foreach (HeroCollectData hero in collect.hero.Values)
				{
					foreach (int equipmentId in hero.equipmentIDs)
					{
						EquipmentCollectData worn = collect.GetEquipmentCollectData(equipmentId);
						if (worn != null)
						{
							worn.UserCollectData = collect;
							worn.SetHeroUse(hero.collectID);
						}
					}
				}
			}
			if (inventoryData.shardCollectItems != null)
			{
				foreach (ShardCollectItem item in inventoryData.shardCollectItems)
				{
					ShardCollectData shard = new ShardCollectData();
					shard.ID = item.configId;
					shard.collectID = item.collectId != 0 ? item.collectId : item.configId;
					shard.quantities = item.count;
					collect.shard[shard.collectID.ToString()] = shard;
				}
			}
			if (inventoryData.socketGemCollectItems != null)
			{
				foreach (SocketGemCollectItem item in inventoryData.socketGemCollectItems)
				{
					GemCollectData gem = new GemCollectData(item.configId, item.collectId);
					collect.gem[gem.collectID.ToString()] = gem;
				}
				// a gem in an equipment's socket is in use by that equipment
				foreach (EquipmentCollectData equipment in collect.equipment.Values)
				{
					foreach (int gemId in equipment.sockets)
					{
						GemCollectData socketed = collect.GetGemCollectData(gemId);
						if (socketed != null)
						{
							socketed.SetEquipmentUse(equipment.collectID, false);
						}
					}
				}
			}
			if (inventoryData.scrollCollectItems != null)
			{
				foreach (ScrollCollectItem item in inventoryData.scrollCollectItems)
				{
					CombineScrollCollectData scroll = new CombineScrollCollectData(item.configId, item.collectId);
					scroll.quantity = item.count;
					collect.scroll[scroll.collectID.ToString()] = scroll;
				}
			}
			if (inventoryData.materialCollectItems != null)
			{
				foreach (MaterialCollectItem item in inventoryData.materialCollectItems)
				{
					ReleaseNewHeroMaterialCollectData material = item.ToCollectData();
					collect.releaseHeroMaterial[material.ID.ToString()] = material;
				}
			}
			return collect;
		}

		public UserTeam ToUserTeam()
		{
			UserTeam userTeam = new UserTeam();
			if (teamData != null && teamData.teams != null)
			{
				for (int i = 0; i < teamData.teams.Length; i++)
				{
					userTeam.data[teamData.teams[i].purpose] = teamData.teams[i].ToTeamData();
				}
			}
			return userTeam;
		}
	}
}
