namespace rot.config
{
	// The metrics a main quest counts; a metric's number is its id in the quest config's metric table
	// (MainQuestConfig.GetMetrics), whose propertyIds lead to the quests it advances.
	public enum MainQuestMetric
	{
		WinAnyScenario = 1,
		WinASpecificScenario,
		WinAnyScenario3Star,
		WinAnyScenarioWorld3Star,
		CombineHero,
		RankUpAHeroToSpecificStar,
		EnhanceAHeroOfSpecificStarsToAnyUpgradeLevel,
		UpgradeAHeroOfspecificStarsToSpecificUpgradeLevel,
		SwitchHeroes,
		SwitchTeams,
		EquipWeaponForHero,
		EquipArmorForHero,
		EnhanceAnEquipment,
		EnhanceAnItemOfSpecificStarsToAnyUpgradeLevel,
		EnhanceAnItemToSpecificEnhanceLevel,
		EnhanceAnyFormation,
		AcquireAHeroOfSpecificStarFromLuckyChest,
		EnterAnyTowerFloor,
		WinASpecificTowerFloor,
		WinAnyCrusadeNode,
		WinASpecificCrusadeNode,
		EarnGoldFromCrusade,
		StartMining,
		DoingMiningWithASpecificDuration,
		EarnGoldFromMining,
		AttackAnyMines,
		EarnGoldFromAttackingMines,
	}
}
