// Stand-in for the game's analytics wrapper (GA, UA and GameAnalytics trackers): each track only logs; no data leaves the machine.
using drataTo.Utils.Core;
using UnityEngine;

namespace rot.net
{
	public class AnalyticsWrapper
	{
		public AnalyticsWrapper()
		{
			Service.Set<AnalyticsWrapper>(this);
		}

		public void Init(AnalyticsInitData data)
		{
			Log("Init", data == null ? null : data.groupName);
		}

		static void Log(string metric, params object[] args)
		{
			DLog.Log("Analytics " + metric + "(" + string.Join(", ", args ?? new object[0]) + ")");
		}

		public void trackAccumulationReward(int point) { Log("trackAccumulationReward", point); }
		public void trackArenaStart(int fightCountOfDay) { Log("trackArenaStart", fightCountOfDay); }
		public void trackArenaStartBattle() { Log("trackArenaStartBattle"); }
		public void trackCheckIn(int day) { Log("trackCheckIn", day); }
		public void trackCombine(int userLevel) { Log("trackCombine", userLevel); }
		public void trackCrusadeFinishLand(int nodeId) { Log("trackCrusadeFinishLand", nodeId); }
		public void trackDefenseReachWave(string name, int wave) { Log("trackDefenseReachWave", name, wave); }
		public void trackDelayedEventPackages() { Log("trackDelayedEventPackages"); }
		public void trackEventPack(string sku, int buyCount) { Log("trackEventPack", sku, buyCount); }
		public void trackFormationLevel(int formationConfigId, int enhanceLevel) { Log("trackFormationLevel", formationConfigId, enhanceLevel); }
		public void trackFormationUse(string mode, int formationId) { Log("trackFormationUse", mode, formationId); }
		public void trackFriendClover() { Log("trackFriendClover"); }
		public void trackGoddess(int exchangeCount) { Log("trackGoddess", exchangeCount); }
		public void trackGuildClick() { Log("trackGuildClick"); }
		public void trackGuildCreate() { Log("trackGuildCreate"); }
		public void trackGuildJoin() { Log("trackGuildJoin"); }
		public void trackGuildLevel(int level) { Log("trackGuildLevel", level); }
		public void trackGuildScenario(string worldName) { Log("trackGuildScenario", worldName); }
		public void trackInstantPack(string sku) { Log("trackInstantPack", sku); }
		public void trackLevelProgression(int level) { Log("trackLevelProgression", level); }
		public void trackLevelReward(int giftId) { Log("trackLevelReward", giftId); }
		public void trackLevelUp(int level) { Log("trackLevelUp", level); }
		public void trackMainQuest(int count) { Log("trackMainQuest", count); }
		public void trackMaterialDrop(string materialName) { Log("trackMaterialDrop", materialName); }
		public void trackMiningStart(int duration) { Log("trackMiningStart", duration); }
		public void trackMiningUse(int duration) { Log("trackMiningUse", duration); }
		public void trackMissionDailyQuest(int count) { Log("trackMissionDailyQuest", count); }
		public void trackMissionMainQuest(int count) { Log("trackMissionMainQuest", count); }
		public void trackNormalScenarioEnter(int scenarioId) { Log("trackNormalScenarioEnter", scenarioId); }
		public void trackNormalScenarioProgression(int scenarioId) { Log("trackNormalScenarioProgression", scenarioId); }
		public void trackScenarioComplete(int scenarioId) { Log("trackScenarioComplete", scenarioId); }
		public void trackScenarioFinishOnce(int scenarioId) { Log("trackScenarioFinishOnce", scenarioId); }
		public void trackScenarioFinishThreeStarsOnce(int scenarioId) { Log("trackScenarioFinishThreeStarsOnce", scenarioId); }
		public void trackScenarioPlay(int scenarioId) { Log("trackScenarioPlay", scenarioId); }
		public void trackShard(int towerId, int uniqueShardCount) { Log("trackShard", towerId, uniqueShardCount); }
		public void trackSpecialPackage(string sku) { Log("trackSpecialPackage", sku); }
		public void trackTowerFinishOnce(int floorId) { Log("trackTowerFinishOnce", floorId); }
		public void trackTowerProgression(int floorId) { Log("trackTowerProgression", floorId); }
		public void trackUpgrade(int userLevel) { Log("trackUpgrade", userLevel); }
		public void trackWheelOfFortune(int spinCount) { Log("trackWheelOfFortune", spinCount); }
	}
}
