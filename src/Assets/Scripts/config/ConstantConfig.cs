using System.Collections.Generic;

// The game's constants: key limits and refill times (by UserData.KeyCode), unlock levels, maxima and switches.
public class ConstantConfig
{
	public double[] keyLimit = new double[0];
	public double[] newKeyGenerateTime = new double[0];
	public int[] teamSlotUnlockLevel = new int[0];
	public int[] towerUnlockLevel = new int[] { 0 };
	public int[] guildNameLenght = new int[] { 3, 16 };
	public int[] tutorialLeaderHeroes = new int[0];
	public List<int> leaderHeroSixGrade = new List<int>();
	public int dungeonKeyRequired;
	public int eliteModeKeyRequired;
	public int offlineModeAttackRequiredKey;
	public int offlineModeKeyBonusForReadingDefenseLog;
	public int crusadeUnlockLevel;
	public int secondArenaUnlockLevel;
	public int maxVipLevel;
	public int maxEnchantLevel;
	public int maxEquipmentGrade;
	public int maxGrade;
	public int maxClover;
	public int sendClover;
	public int maxFriend;
	public int multipleRaidMax;
	public int pvpBattleDuration;
	public int secondVipMaxDailyCheckIn;
	public int slotMachineMaxSessionPerDay;
	public int slotMachineMaxSpinPerSession;
	public int eventTwoOfAKindMaxFlipChancePerDay;
	public int eventTwoOfAKindScenarioToFlipChanceRate;
	public int guildSloganMaxLenght;
	public long guildInnRentCooldown;
	public int guildMaxMember;
	public int guildMaxPendingRequest;
	public int guildCreateGoldRequirement;
	public int guildCreateLevelRequirement;
	public int guildCoinCheckIn;
	public int guildMemberMaxCoinDonatePerDay;
	public int guildMaxCoinDonatePerDay;
	public long guildMasterPromotionCooldown;
	public int scenarioGuildBossFightsOfDay;
	public long scenarioGuildWorldResetTimeOfDay;
	public long secretShopDuration;
	public int messageTimeToLiveInDays;
	public int timeZoneOffset;
	public int defaultGraphicQuality;
	public bool defaultEnablePowerSaver;
	public float frameDefaultDeltaTime = 0.02f;
	public float tooltipDelay;
	public double achievementNotifyDuration;
	public double achievementNotifyHideDurtaion;
	public int[] heroTranscendHelp = new int[0];
	public bool enableGiftCode;
	public bool enableIAPTestMode;
	public bool enableMerchantBtn;
	public bool enableOfflineMode;
	public bool enableSpecialTreasure;
	public int maxFormationEnhanceLv;
	public double newServerStatus;
	public float delayPerNotifyObserverUpdateTeam;
	public int tutorialStepId;
	public int tutorialShopProductId;
	public int tutorialDefaultGraphicQuality;
	public int[] storyRewardIds = new int[0];

	// The tutorial's last step: a player whose prepared steps end here has finished it.
	public int GetTutorialStepId()
	{
		return tutorialStepId;
	}

	// The chest-shop product the tutorial lets the player open.
	public int GetTutorialShopProductId()
	{
		return tutorialShopProductId;
	}

	public GraphicsLevel DefaultGraphicsQuality()
	{
		return (GraphicsLevel)defaultGraphicQuality;
	}

	public GraphicsLevel GetTutorialDefaultGraphicsQuality()
	{
		return (GraphicsLevel)tutorialDefaultGraphicQuality;
	}

	// Where a story step's reward stands among the story rewards; -1 when the step gives none.
	public int GetRewardIndex(int rewardId)
	{
		return System.Array.IndexOf(storyRewardIds, rewardId);
	}
}
