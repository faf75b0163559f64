/*
 * Declares the display states of an achievement and the IDs of the metrics that achievements
 * count. MetricAchievementID values follow declaration order from NewDay at 0 to
 * HellClearEliteLightRuins12Once at 111, and the trailing comments mark every fifth value, so
 * inserting a member anywhere shifts every later number.
 */
namespace rot.main.signals {
	/// <summary>
	/// None is 0 and the default value; Hide, RewardReady and InProgress follow as 1 to 3.
	/// </summary>
	public enum AchievementState {
		None,
		Hide,
		RewardReady,
		InProgress
	}

	public enum MetricAchievementID
	{
		NewDay, //0
		NewWeek,
		CompleteADungeonInScenarioMode,
		HuntDownAMonster,
		HuntDownABoss,
		CombineAHero, //5
		SendLuckyPointToAFriend,
		EnterTheTowerOfDevils,
		EnterTheArena,
		WinAnArenaMatch,
		LoseAnArenaMatch, //10
		GetA4StarsHero,
		GetA5StarsHero,
		GetA6StarsHero,
		ClearAStage,
		CraftAWeapon, //15
		CraftAPieceOfArmor,
		CraftAnAccessory,
		CraftA6StarsItem,
		DefeatTyrantTheKingOfInsanity,
		AcquireAHero, //20
		AcquireA4StarItem,
		AcquireA5StarItem,
		AcquireA6StarItem,
		AcquireADevilKingWithAKingOfInsanitysPiece,
		/// <summary>
		/// The twelve AllStar entries run from 25 to 36: six areas in Normal, then the same six
		/// areas in the same order in Hard.
		/// </summary>
		NormalWindyCaveAllStar, //25
		NormalSilentForestAllStar, 
		NormalBlazingCaveAllStar, 
		NormalDarkRuinsAllStar, 
		NormalQuietSwampAllStar, 
		NormalLightRuinsAllStar,	//30
		HardWindyCaveAllStar,
		HardSilentForestAllStar,
		HardBlazingCaveAllStar,
		HardDarkRuinsAllStar,
		HardQuietSwampAllStar,	//35
		HardLightRuinsAllStar,
		/// <summary>
		/// GetAnItem, UpgradeAHero and FightABattleWithTheHelpOfAFriendsHero fill 37 to 39, between
		/// the AllStar group and the elite clear group.
		/// </summary>
		GetAnItem,
		UpgradeAHero,
		FightABattleWithTheHelpOfAFriendsHero,
		/// <summary>
		/// Elite clear entries, 40 to 111, are grouped by difficulty, then by area in the order
		/// WindyCave, SilentForest, BlazingCave, DarkRuins, QuietSwamp, LightRuins, then by stage
		/// 3, 6, 9, 12. Each difficulty spans 24 values, so Normal is 40 to 63, Hard 64 to 87 and
		/// Hell 88 to 111. For example, HardClearEliteDarkRuins9Once is 64 + 3×4 + 2 = 78.
		/// </summary>
		NormalClearEliteWindyCave3Once,	//40
		NormalClearEliteWindyCave6Once,
		NormalClearEliteWindyCave9Once,
		NormalClearEliteWindyCave12Once,
		NormalClearEliteSilentForest3Once,
		NormalClearEliteSilentForest6Once,	//45
		NormalClearEliteSilentForest9Once,
		NormalClearEliteSilentForest12Once,
		NormalClearEliteBlazingCave3Once,
		NormalClearEliteBlazingCave6Once,
		NormalClearEliteBlazingCave9Once,	//50
		NormalClearEliteBlazingCave12Once,
		NormalClearEliteDarkRuins3Once,
		NormalClearEliteDarkRuins6Once,
		NormalClearEliteDarkRuins9Once,
		NormalClearEliteDarkRuins12Once,	//55
		NormalClearEliteQuietSwamp3Once,
		NormalClearEliteQuietSwamp6Once,
		NormalClearEliteQuietSwamp9Once,
		NormalClearEliteQuietSwamp12Once,
		NormalClearEliteLightRuins3Once,	//60
		NormalClearEliteLightRuins6Once,
		NormalClearEliteLightRuins9Once,
		NormalClearEliteLightRuins12Once,
		HardClearEliteWindyCave3Once,
		HardClearEliteWindyCave6Once,	//65
		HardClearEliteWindyCave9Once,
		HardClearEliteWindyCave12Once,
		HardClearEliteSilentForest3Once,
		HardClearEliteSilentForest6Once,
		HardClearEliteSilentForest9Once,	//70
		HardClearEliteSilentForest12Once,
		HardClearEliteBlazingCave3Once,
		HardClearEliteBlazingCave6Once,
		HardClearEliteBlazingCave9Once,
		HardClearEliteBlazingCave12Once,	//75
		HardClearEliteDarkRuins3Once,
		HardClearEliteDarkRuins6Once,
		HardClearEliteDarkRuins9Once,
		HardClearEliteDarkRuins12Once,
		HardClearEliteQuietSwamp3Once,	//80
		HardClearEliteQuietSwamp6Once,
		HardClearEliteQuietSwamp9Once,
		HardClearEliteQuietSwamp12Once,
		HardClearEliteLightRuins3Once,
		HardClearEliteLightRuins6Once,	//85
		HardClearEliteLightRuins9Once,
		HardClearEliteLightRuins12Once,
		HellClearEliteWindyCave3Once,
		HellClearEliteWindyCave6Once,
		HellClearEliteWindyCave9Once,	//90
		HellClearEliteWindyCave12Once,
		HellClearEliteSilentForest3Once,
		HellClearEliteSilentForest6Once,
		HellClearEliteSilentForest9Once,
		HellClearEliteSilentForest12Once,	//95
		HellClearEliteBlazingCave3Once,
		HellClearEliteBlazingCave6Once,
		HellClearEliteBlazingCave9Once,
		HellClearEliteBlazingCave12Once,
		HellClearEliteDarkRuins3Once,	//100
		HellClearEliteDarkRuins6Once,
		HellClearEliteDarkRuins9Once,
		HellClearEliteDarkRuins12Once,
		HellClearEliteQuietSwamp3Once,
		HellClearEliteQuietSwamp6Once,	//105
		HellClearEliteQuietSwamp9Once,
		HellClearEliteQuietSwamp12Once,
		HellClearEliteLightRuins3Once,
		HellClearEliteLightRuins6Once,
		HellClearEliteLightRuins9Once,	//110
		HellClearEliteLightRuins12Once
	}

}
