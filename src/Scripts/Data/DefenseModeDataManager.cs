using System.Collections.Generic;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.config;

namespace rot.main.defense {
	// Defense mode: the difficulty chosen, the dungeon of each difficulty (the defense dungeons in id order),
	// their configs, monsters and wave chests, the chests of the battle started, the plays left and the plays bought today.
	public class DefenseModeDataManager {
		public DefenseModeDifficulty CurrentDifficulty { get; set; }

		public ChestData Chests { get; set; }

		public DefenseModeDataManager() {
			Reset();
			Service.Set<DefenseModeDataManager>(this);
		}

		public void Reset() {
			CurrentDifficulty = DefenseModeDifficulty.ONE;
		}

		private static List<DungeonInfo> GetDungeons() {
			List<DungeonInfo> result = new List<DungeonInfo>();
			DungeonConfig config = Service.Get<ConfigManager>().GetDungeonConfig();
			if (config != null && config.dungeon != null) {
				foreach (DungeonInfo info in config.dungeon.Values) {
					if (info.mode == DungeonMode.DEENSE) {
						result.Add(info);
					}
				}
			}
			result.Sort(delegate(DungeonInfo a, DungeonInfo b) { return a.id.CompareTo(b.id); });
			return result;
		}

		public int GetDungeonId(DefenseModeDifficulty difficulty) {
			List<DungeonInfo> dungeons = GetDungeons();
			int index = (int)difficulty;
			return index < dungeons.Count ? dungeons[index].id : 0;
		}

		public DefenseModeDifficultyConfig GetDefenseModeDifficultyConfig(DefenseModeDifficulty difficulty) {
			return Service.Get<ConfigManager>().GetDefenseMOdeConfig().GetDefenseModeDifficultyConfigByDungeonId(GetDungeonId(difficulty));
		}

		public bool IsUnLockDifficulty(DefenseModeDifficulty difficulty) {
			DefenseModeDifficultyConfig config = GetDefenseModeDifficultyConfig(difficulty);
			return config != null && Service.Get<UserData>().GetLevel() >= config.minUserLevel;
		}

		public DungeonTeamDataManager GenerateTeamDataManager(DefenseModeDifficulty difficulty) {
			DungeonTeamDataManager team = new DungeonTeamDataManager(false);
			team.ChangeTeam(AbstractTeamDataManager.CreateTeamData(Purpose.DEFENSE_MODE));
			return team;
		}

		// The monsters of the difficulty's dungeon, each once, in the order they come.
		public List<MobSpawnInfo> GetMobSpawnConfigs(DefenseModeDifficulty difficulty) {
			List<MobSpawnInfo> result = new List<MobSpawnInfo>();
			ConfigManager configManager = Service.Get<ConfigManager>();
			DungeonInfo dungeon = configManager.GetDungeonConfig().GetDungeon(GetDungeonId(difficulty));
			if (dungeon == null) {
				return result;
			}
			HashSet<int> seen = new HashSet<int>();
			SceneInfo[] scenes = configManager.GetDungeonConfig().GetScenes(dungeon.id, dungeon.maxScene);
			for (int i = 0; i < scenes.Length; i++) {
				if (scenes[i] == null) {
					continue;
				}
				List<MobSpawnInfo> mobs = configManager.GetMobSpawnConfig().FindMobSpawnsInScene(scenes[i].id);
				for (int j = 0; j < mobs.Count; j++) {
					if (seen.Add(mobs[j].id)) {
						result.Add(mobs[j]);
					}
				}
			}
			return result;
		}

		public List<DefenseModeChestRewardConfig> GetListRewardAvailableWithDifficultyAndWave(DefenseModeDifficulty difficulty, int wave) {
			DefenseModeDifficultyConfig config = GetDefenseModeDifficultyConfig(difficulty);
			List<DefenseModeChestRewardConfig> rewards;
			if (config == null || config.chestRewards == null || !config.chestRewards.TryGetValue(wave.ToString(), out rewards) || rewards == null) {
				return new List<DefenseModeChestRewardConfig>();
			}
			return new List<DefenseModeChestRewardConfig>(rewards);
		}

		public int GetAvaiable() {
			UserData userData = Service.Get<UserData>();
			return userData.defenseModeData != null ? userData.defenseModeData.remainingEnterCount : 0;
		}

		private static MerchantInfos GetChanceProduct() {
			MerchantInfos info = null;
			ShopConfig shopConfig = Service.Get<ConfigManager>().GetShopConfig();
			if (shopConfig != null && shopConfig.merchantData != null) {
				shopConfig.merchantData.TryGetValue(ShopData.DEFENSE_MODE_BUY_PLAY_CHANCE.ToString(), out info);
			}
			return info;
		}

		// The plays bought since the last daily reset.
		public int GetTimesBuySession() {
			UserData userData = Service.Get<UserData>();
			var bought = userData.shopData != null ? userData.shopData.GetBoughtProductData(ShopData.DEFENSE_MODE_BUY_PLAY_CHANCE) : null;
			return bought != null ? bought.purchasedCount : 0;
		}

		public int GetMaxTimesBuySession() {
			MerchantInfos product = GetChanceProduct();
			return product != null ? product.maxNumOfPurchase : 0;
		}

		// The price of the count-th play bought today.
		public ItemIncrementalPriceData GetItemIncrementalPriceData(int count) {
			MerchantInfos product = GetChanceProduct();
			if (product == null) {
				return null;
			}
			return Service.Get<ConfigManager>().GetShopConfig().GetIncrementalPrice(product.incrementalSeries, count);
		}

		// The chance line of the defense screens: the plays left, or that none are left (more can be bought or not).
		public void GetBuyMorChanceText(ref string currentText, ref string amountText) {
			int available = GetAvaiable();
			amountText = available.ToString();
			if (available > 0) {
				currentText = LocalizationText.AVAILABLE_CHANCE;
			}
			else if (GetTimesBuySession() < GetMaxTimesBuySession()) {
				currentText = LocalizationText.OUT_OF_CHANCE;
			}
			else {
				currentText = LocalizationText.MAX_BUY_CHANCE;
			}
		}
	}
}
