using System;
using System.Collections;
using System.Collections.Generic;
using drataTo.Utils.Core;
using LitJson2;
using rot.config;
using rot.main.releaseNewHero;
using UnityEngine;

// Holds the game's static data. Each config is a JSON text named after its class: the game ships them under
// Resources/Config/<Name> and the server can send newer ones (DOWNLOAD_CONFIG); MapValue reads either.
public class ConfigManager
{
	public const string RESOURCES_PATH = "Config/";
	private ArenaShopConfig arenaShopConfig = new ArenaShopConfig();
	private ChestShopConfig chestShopConfig = new ChestShopConfig();
	private CrusadeShopConfig crusadeShopConfig = new CrusadeShopConfig();
	private DungeonConfig dungeonConfig = new DungeonConfig();
	private EliteModeConfig eliteModeConfig = new EliteModeConfig();
	private EquipmentEnhanceConfig equipmentEnhanceConfig = new EquipmentEnhanceConfig();
	private EquipmentGeneratorConfig equipmentGeneratorConfig = new EquipmentGeneratorConfig();
	private EquipmentRankUpConfig equipmentRankUpConfig = new EquipmentRankUpConfig();
	private EventCheckInGemConfig eventCheckInGemConfig = new EventCheckInGemConfig();
	private EventConfig eventConfig = new EventConfig();
	private GuildConfig guildConfig = new GuildConfig();
	private HeroConfig heroConfig = new HeroConfig();
	private HeroDisassembleConfig heroDisassembleConfig = new HeroDisassembleConfig();
	private HeroEnchantManager heroEnchantManager = new HeroEnchantManager();
	private HeroRankupConfig heroRankupConfig = new HeroRankupConfig();
	private LoadingScreenConfig loadingScreenConfig = new LoadingScreenConfig();
	private MainQuestConfig mainQuestConfig = new MainQuestConfig();
	private MiningConfig miningConfig = new MiningConfig();
	private MobSpawnConfig mobSpawnConfig = new MobSpawnConfig();
	private PremiumShopConfig premiumShopConfig = new PremiumShopConfig();
	private SecondArenaConfig secondArenaConfig = new SecondArenaConfig();
	private SecondVipConfig secondVipConfig = new SecondVipConfig();
	private SecretShopConfig secretShopConfig = new SecretShopConfig();
	private ShopChestSecondConfig shopChestSecondConfig = new ShopChestSecondConfig();
	private EquipmentConfig equipmentConfig = new EquipmentConfig();
	private ShopConfig shopConfig = new ShopConfig();
	private ShopDefenseModeConfig shopDefenseModeConfig = new ShopDefenseModeConfig();
	private ShopMerchantConfig shopMerchantConfig = new ShopMerchantConfig();
	private ShopReleaseNewHeroesConfig shopReleaseNewHeroesConfig = new ShopReleaseNewHeroesConfig();
	private ConstantConfig constantConfig = new ConstantConfig();
	private UserDataConfig userDataConfig = new UserDataConfig();
	private TowerOfDevilsConfig towerOfDevilsConfig = new TowerOfDevilsConfig();
	private GameInitConfig gameInitConfig = new GameInitConfig();
	private GemConfig gemConfig = new GemConfig();
	private VipConfig vipConfig = new VipConfig();
	private ScrollSummoningConfig scrollSummoningConfig = new ScrollSummoningConfig();
	private MonsterConfig monsterConfig = new MonsterConfig();
	private CombineScrollConfig combineScrollConfig = new CombineScrollConfig();
	private ReleaseNewHeroConfig releaseNewHeroConfig = new ReleaseNewHeroConfig();
	private ArenaTeamFormationConfig arenaTeamFormationConfig = new ArenaTeamFormationConfig();
	private ScenarioGuildConfig scenarioGuildConfig = new ScenarioGuildConfig();
	private ShopGuildConfig shopGuildConfig = new ShopGuildConfig();
	private AchievementConfig achievementConfig = new AchievementConfig();
	private rot.main.guild.GuildFlagConfig guildFlagConfig = new rot.main.guild.GuildFlagConfig();
	private rot.main.starchest.ScenarioStarChestConfig scenarioStarChestConfig = new rot.main.starchest.ScenarioStarChestConfig();
	private RandomCouponConfig randomCouponConfig = new RandomCouponConfig();
	private EventGemAccumulationRewardConfig eventGemAccumulationRewardConfig = new EventGemAccumulationRewardConfig();
	private EventScenarioClearConfig eventScenarioClearConfig = new EventScenarioClearConfig();
	private rot.config.EventTwoOfAKindConfig eventTwoOfAKindConfig = new rot.config.EventTwoOfAKindConfig();
	private rot.config.SlotMachineConfig slotMachineConfig = new rot.config.SlotMachineConfig();
	private TakenPlaceConfig takenPlaceConfig = new TakenPlaceConfig();
	private ToolTipConfig toolTipConfig = new ToolTipConfig();
	private DefenseModeConfig defenseModeConfig = new DefenseModeConfig();
	private TowerTrapConfig towerTrapConfig = new TowerTrapConfig();
	private TeamBuffConfig teamBuffConfig = new TeamBuffConfig();

	private readonly Dictionary<string, Action<string>> mappers = new Dictionary<string, Action<string>>();

	public bool isLoaded { get; private set; }

	public ConfigManager()
	{
		RegisterMappers();
		eventConfig.MapValue();
		Service.Set<ConfigManager>(this);
	}

	// Loads asynchronously as the game did: InitAssetMgrCmd holds the StartSignal sequence (Retain) until callBack,
	// so InitDataManager's FinishSetupMainContext comes after MainBootstrap.DelayAdd listens (a frame later).
	public ConfigManager(Action callBack) : this()
	{
		RotCoroutiner.StartCoroutine(LoadShippedConfigs(callBack));
	}

	private void RegisterMappers()
	{
		mappers["ArenaShopConfig"] = delegate(string json) { arenaShopConfig = JsonMapper.ToObject<ArenaShopConfig>(json); };
		mappers["ChestShopConfig"] = delegate(string json) { chestShopConfig = JsonMapper.ToObject<ChestShopConfig>(json); };
		mappers["CrusadeShopConfig"] = delegate(string json) { crusadeShopConfig = JsonMapper.ToObject<CrusadeShopConfig>(json); };
		mappers["DungeonConfig"] = delegate(string json) { dungeonConfig = JsonMapper.ToObject<DungeonConfig>(json); dungeonConfig.OnDeserialized(); };
		mappers["EliteModeConfig"] = delegate(string json) { eliteModeConfig = JsonMapper.ToObject<EliteModeConfig>(json); };
		mappers["EquipmentEnhanceConfig"] = delegate(string json) { equipmentEnhanceConfig = JsonMapper.ToObject<EquipmentEnhanceConfig>(json); };
		mappers["EquipmentGeneratorConfig"] = delegate(string json) { equipmentGeneratorConfig = JsonMapper.ToObject<EquipmentGeneratorConfig>(json); };
		mappers["EquipmentRankUpConfig"] = delegate(string json) { equipmentRankUpConfig = JsonMapper.ToObject<EquipmentRankUpConfig>(json); equipmentRankUpConfig.MapValue(); };
		mappers["EventCheckInGemConfig"] = delegate(string json) { eventCheckInGemConfig = JsonMapper.ToObject<EventCheckInGemConfig>(json); };
		mappers["EventConfig"] = delegate(string json) { eventConfig = JsonMapper.ToObject<EventConfig>(json); eventConfig.MapValue(); };
		mappers["GuildConfig"] = delegate(string json) { guildConfig = JsonMapper.ToObject<GuildConfig>(json); guildConfig.MapValue(); };
		mappers["HeroConfig"] = delegate(string json) { heroConfig = JsonMapper.ToObject<HeroConfig>(json); heroConfig.OnMapValue(); };
		mappers["HeroDisassembleConfig"] = delegate(string json) { heroDisassembleConfig = JsonMapper.ToObject<HeroDisassembleConfig>(json); };
		mappers["HeroEnchantManager"] = delegate(string json) { heroEnchantManager = JsonMapper.ToObject<HeroEnchantManager>(json); };
		mappers["HeroRankupConfig"] = delegate(string json) { heroRankupConfig = JsonMapper.ToObject<HeroRankupConfig>(json); };
		mappers["LoadingScreenConfig"] = delegate(string json) { loadingScreenConfig = JsonMapper.ToObject<LoadingScreenConfig>(json); };
		mappers["MainQuestConfig"] = delegate(string json) { mainQuestConfig = JsonMapper.ToObject<MainQuestConfig>(json); };
		mappers["MiningConfig"] = delegate(string json) { miningConfig = JsonMapper.ToObject<MiningConfig>(json); };
		mappers["MobSpawnConfig"] = delegate(string json) { mobSpawnConfig = JsonMapper.ToObject<MobSpawnConfig>(json); };
		mappers["PremiumShopConfig"] = delegate(string json) { premiumShopConfig = JsonMapper.ToObject<PremiumShopConfig>(json); };
		mappers["SecondArenaConfig"] = delegate(string json) { secondArenaConfig = JsonMapper.ToObject<SecondArenaConfig>(json); };
		mappers["SecondVipConfig"] = delegate(string json) { secondVipConfig = JsonMapper.ToObject<SecondVipConfig>(json); };
		mappers["SecretShopConfig"] = delegate(string json) { secretShopConfig = JsonMapper.ToObject<SecretShopConfig>(json); };
		mappers["ShopChestSecondConfig"] = delegate(string json) { shopChestSecondConfig = JsonMapper.ToObject<ShopChestSecondConfig>(json); };
		mappers["ShopConfig"] = delegate(string json) { shopConfig = JsonMapper.ToObject<ShopConfig>(json); };
		mappers["ShopDefenseModeConfig"] = delegate(string json) { shopDefenseModeConfig = JsonMapper.ToObject<ShopDefenseModeConfig>(json); };
		mappers["ShopMerchantConfig"] = delegate(string json) { shopMerchantConfig = JsonMapper.ToObject<ShopMerchantConfig>(json); };
		mappers["ShopReleaseNewHeroesConfig"] = delegate(string json) { shopReleaseNewHeroesConfig = JsonMapper.ToObject<ShopReleaseNewHeroesConfig>(json); };
		mappers["ConstantConfig"] = delegate(string json) { constantConfig = JsonMapper.ToObject<ConstantConfig>(json); };
		mappers["UserDataConfig"] = delegate(string json) { userDataConfig = JsonMapper.ToObject<UserDataConfig>(json); };
		mappers["TowerOfDevilsConfig"] = delegate(string json) { towerOfDevilsConfig = JsonMapper.ToObject<TowerOfDevilsConfig>(json); };
		mappers["EquipmentConfig"] = delegate(string json) { equipmentConfig = JsonMapper.ToObject<EquipmentConfig>(json); };
		mappers["GameInitConfig"] = delegate(string json) { gameInitConfig = JsonMapper.ToObject<GameInitConfig>(json); };
		mappers["GemConfig"] = delegate(string json) { gemConfig = JsonMapper.ToObject<GemConfig>(json); };
		mappers["VipConfig"] = delegate(string json) { vipConfig = JsonMapper.ToObject<VipConfig>(json); };
		mappers["ScrollSummoningConfig"] = delegate(string json) { scrollSummoningConfig = JsonMapper.ToObject<ScrollSummoningConfig>(json); };
		mappers["MonsterConfig"] = delegate(string json) { monsterConfig = JsonMapper.ToObject<MonsterConfig>(json); };
		mappers["CombineScrollConfig"] = delegate(string json) { combineScrollConfig = JsonMapper.ToObject<CombineScrollConfig>(json); };
		mappers["ArenaTeamFormationConfig"] = delegate(string json) { arenaTeamFormationConfig = JsonMapper.ToObject<ArenaTeamFormationConfig>(json); };
		mappers["ReleaseNewHeroConfig"] = delegate(string json) { releaseNewHeroConfig = JsonMapper.ToObject<ReleaseNewHeroConfig>(json); };
		mappers["ScenarioGuildConfig"] = delegate(string json) { scenarioGuildConfig = JsonMapper.ToObject<ScenarioGuildConfig>(json); };
		mappers["ShopGuildConfig"] = delegate(string json) { shopGuildConfig = JsonMapper.ToObject<ShopGuildConfig>(json); };
		mappers["AchievementConfig"] = delegate(string json) { achievementConfig = JsonMapper.ToObject<AchievementConfig>(json); };
		mappers["GuildFlagConfig"] = delegate(string json) { guildFlagConfig = JsonMapper.ToObject<rot.main.guild.GuildFlagConfig>(json); };
		mappers["ScenarioStarChestConfig"] = delegate(string json) { scenarioStarChestConfig = JsonMapper.ToObject<rot.main.starchest.ScenarioStarChestConfig>(json); };
		mappers["RandomCouponConfig"] = delegate(string json) { randomCouponConfig = JsonMapper.ToObject<RandomCouponConfig>(json); };
		mappers["EventGemAccumulationRewardConfig"] = delegate(string json) { eventGemAccumulationRewardConfig = JsonMapper.ToObject<EventGemAccumulationRewardConfig>(json); };
		mappers["EventScenarioClearConfig"] = delegate(string json) { eventScenarioClearConfig = JsonMapper.ToObject<EventScenarioClearConfig>(json); };
		mappers["EventTwoOfAKindConfig"] = delegate(string json) { eventTwoOfAKindConfig = JsonMapper.ToObject<rot.config.EventTwoOfAKindConfig>(json); };
		mappers["SlotMachineConfig"] = delegate(string json) { slotMachineConfig = JsonMapper.ToObject<rot.config.SlotMachineConfig>(json); };
		mappers["TakenPlaceConfig"] = delegate(string json) { takenPlaceConfig = JsonMapper.ToObject<TakenPlaceConfig>(json); };
		mappers["ToolTipConfig"] = delegate(string json) { toolTipConfig = JsonMapper.ToObject<ToolTipConfig>(json); };
		mappers["DefenseModeConfig"] = delegate(string json) { defenseModeConfig = JsonMapper.ToObject<DefenseModeConfig>(json); };
		mappers["TowerTrapConfig"] = delegate(string json) { towerTrapConfig = JsonMapper.ToObject<TowerTrapConfig>(json); };
		mappers["TeamBuffConfig"] = delegate(string json) { teamBuffConfig = JsonMapper.ToObject<TeamBuffConfig>(json); };
	}

	public IEnumerable<string> GetConfigNames()
	{
		return mappers.Keys;
	}

	private IEnumerator LoadShippedConfigs(Action callBack)
	{
		foreach (string name in new List<string>(mappers.Keys))
		{
			TextAsset asset = Resources.Load<TextAsset>(RESOURCES_PATH + name);
			if (asset != null && !string.IsNullOrEmpty(asset.text))
			{
				MapValue(name, asset.text);
			}
			yield return null;
		}
		if (callBack != null)
		{
			callBack();
		}
	}

	public void MapValue(string configName, string json)
	{
		Action<string> mapper;
		if (!mappers.TryGetValue(configName, out mapper))
		{
			DLog.Log("ConfigManager: no config named " + configName);
			return;
		}
		mapper(json);
	}

	public void LoadGameConstantConfigFromServer(GameConstantConfigBag bag)
	{
		if (bag != null && bag.gameInitConfig != null)
		{
			gameInitConfig = bag.gameInitConfig;
		}
	}

	public void OnFinishLoadConfig()
	{
		isLoaded = true;
	}

	public GameInitConfig GetGameInitConfig() { return gameInitConfig; }

	public EquipmentConfig GetIEquipmentConfig() { return equipmentConfig; }

	public ArenaShopConfig GetArenaShopConfig() { return arenaShopConfig; }

	public ChestShopConfig GetChestShopConfig() { return chestShopConfig; }

	public CrusadeShopConfig GetCrusadeShopConfig() { return crusadeShopConfig; }

	public DungeonConfig GetDungeonConfig() { return dungeonConfig; }

	public EliteModeConfig GetEliteModeConfig() { return eliteModeConfig; }

	public EquipmentEnhanceConfig GetEquipmentEnhanceConfig() { return equipmentEnhanceConfig; }

	public EquipmentGeneratorConfig GetEquipmentGeneratorConfig() { return equipmentGeneratorConfig; }

	public EquipmentRankUpConfig GetEquipmentRankUpConfig() { return equipmentRankUpConfig; }

	public EventCheckInGemConfig GetEventCheckInGemConfig() { return eventCheckInGemConfig; }

	public EventConfig GetEventConfig() { return eventConfig; }

	public GuildConfig GetGuildConfig() { return guildConfig; }

	public HeroConfig GetHeroConfig() { return heroConfig; }

	public HeroDisassembleConfig GetHeroDisassembleConfig() { return heroDisassembleConfig; }

	public HeroEnchantManager GetHeroEnchantManager() { return heroEnchantManager; }

	public HeroRankupConfig GetHeroRankupConfig() { return heroRankupConfig; }

	public LoadingScreenConfig GetLoadingScreenConfig() { return loadingScreenConfig; }

	public MainQuestConfig GetMainQuestConfig() { return mainQuestConfig; }

	public MiningConfig GetMiningConfig() { return miningConfig; }

	public MobSpawnConfig GetMobSpawnConfig() { return mobSpawnConfig; }

	public PremiumShopConfig GetPremiumShopConfig() { return premiumShopConfig; }

	public SecondArenaConfig GetSecondArenaConfig() { return secondArenaConfig; }

	public SecondVipConfig GetSecondVipConfig() { return secondVipConfig; }

	public SecretShopConfig GetSecretShopConfig() { return secretShopConfig; }

	public ShopChestSecondConfig GetShopChestSecondConfig() { return shopChestSecondConfig; }

	public ShopConfig GetShopConfig() { return shopConfig; }

	public ShopDefenseModeConfig GetShopDefenseModeConfig() { return shopDefenseModeConfig; }

	public ShopMerchantConfig GetShopMerchantConfig() { return shopMerchantConfig; }

	public ShopReleaseNewHeroesConfig GetShopReleaseNewHeroesConfig() { return shopReleaseNewHeroesConfig; }

	public ConstantConfig GetConstantConfig() { return constantConfig; }

	public UserDataConfig GetUserDataConfig() { return userDataConfig; }

	public TowerOfDevilsConfig GetTowerOfDevilsConfig() { return towerOfDevilsConfig; }

	public GemConfig GetGemConfig() { return gemConfig; }

	public VipConfig GetVipConfig() { return vipConfig; }

	public ScrollSummoningConfig GetScrollSummoningConfig() { return scrollSummoningConfig; }

	public MonsterConfig GetMonsterConfig() { return monsterConfig; }

	public CombineScrollConfig GetCombineScrollConfig() { return combineScrollConfig; }

	public ReleaseNewHeroConfig GetReleaseNewHeroConfig() { return releaseNewHeroConfig; }

	public ScenarioGuildConfig GetScenarioGuildConfig() { return scenarioGuildConfig; }

	public ShopGuildConfig GetShopGuildConfig() { return shopGuildConfig; }

	public AchievementConfig GetAchievementConfig() { return achievementConfig; }

	public rot.main.guild.GuildFlagConfig GetGuildFlagConfig() { return guildFlagConfig; }

	public rot.main.starchest.ScenarioStarChestConfig GetScenarioStarChestConfig() { return scenarioStarChestConfig; }

	public ArenaTeamFormationConfig GetArenaTeamFormationConfig() { return arenaTeamFormationConfig; }

	public RandomCouponConfig GetRandomCouponConfig() { return randomCouponConfig; }

	public EventGemAccumulationRewardConfig GetEventGemAccumulationRewardConfig() { return eventGemAccumulationRewardConfig; }

	public EventScenarioClearConfig GetEventScenarioClearConfig() { return eventScenarioClearConfig; }

	public rot.config.EventTwoOfAKindConfig GetEventTwoOfAKindConfig() { return eventTwoOfAKindConfig; }

	public rot.config.SlotMachineConfig GetSlotMachineConfig() { return slotMachineConfig; }

	public TakenPlaceConfig GetTakenPlaceConfig() { return takenPlaceConfig; }

	public ToolTipConfig GetToolTipConfig() { return toolTipConfig; }

	public DefenseModeConfig GetDefenseMOdeConfig() { return defenseModeConfig; }

	public TowerTrapConfig GetTowerTrapConfig() { return towerTrapConfig; }

	public TeamBuffConfig GetTeamBuffConfig() { return teamBuffConfig; }
}
