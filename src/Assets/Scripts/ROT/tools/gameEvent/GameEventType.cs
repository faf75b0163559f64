/*
 * Event kinds are numbered by declaration order, from Investment at 0 to TwoOfAKind at 18. The
 * trailing comments mark every fifth value, so inserting a member shifts every later number.
 */
namespace rot.tools.gameEvent {
	public enum GameEventType
	{
		Investment,         //0
		FirstPurchase,
		FirstTopUp,
		LevelUpGift,
		NewbieGift,
		CheckIn,            //5
		FreeKey,
		BuffGold,
		BuffHeroDrop,
		Recharge,
		ScenarioClear,      //10
		GemAccumulation,
		PremiumEventPackage,
		ReleaseNewHeroes,
		WheelOfFortune,
		Hopscotchx,         //15
		Bingo,
		CheckInGem,
        TwoOfAKind
	}
}
