using drataTo.Utils.Core;
using rot.command;
using rot.config;
using rot.main.datamanager;
using rot.main.signals;
using rot.net.model.send;

namespace rot.utils
{
	// Reports what the player did to the achievement metrics (MetricAchievementID) and the main-quest metrics.
	public static class AchievementTools
	{
		// Monsters hunted down in the running battle; the battle's end reports and clears it.
		public static int monsterHuntCount;

		// A hero tops out at level 30 (the result screen's level bar stops there too).
		private const int MaxHeroLevel = 30;

		// A main-quest metric goes to the server only while a quest that counts it is still open.
		public static void SendMainQuestMetric(MainQuestMetric metric, int value = 1, params int[] cookies)
		{
			if (value <= 0 || !HasOpenQuestFor(metric))
			{
				return;
			}
			Service.Get<SignalManager>().sendUpdateQuestMetricSignal.Dispatch(new SendUpdateQuestMetric((int)metric, value, cookies));
		}

		private static bool HasOpenQuestFor(MainQuestMetric metric)
		{
			MainQuestConfig config = Service.Get<ConfigManager>().GetMainQuestConfig();
			MainQuestMetricStats stats;
			if (config == null || !config.metrics.TryGetValue(((int)metric).ToString(), out stats) || stats.propertyIds == null)
			{
				return false;
			}
			rot.net.MainQuestData questData = Service.Get<rot.net.UserData>().mainQuestData;
			for (int i = 0; i < stats.propertyIds.Length; i++)
			{
				foreach (int questId in config.PropertyIdToQuestId(stats.propertyIds[i]))
				{
					if (questData == null || questData.completedQuests == null || System.Array.IndexOf(questData.completedQuests, questId) < 0)
					{
						return true;
					}
				}
			}
			return false;
		}

		private static void SendMetric(MetricAchievementID id, int value)
		{
			Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData((int)id, value));
		}

		public static void SendGetHeroMetricAchievementSignal(HeroAdvanceStats heroStats)
		{
			if (heroStats == null)
			{
				return;
			}
			SendMetric(MetricAchievementID.AcquireAHero, 1);
			switch (heroStats.grade)
			{
				case 4: SendMetric(MetricAchievementID.GetA4StarsHero, 1); break;
				case 5: SendMetric(MetricAchievementID.GetA5StarsHero, 1); break;
				case 6: SendMetric(MetricAchievementID.GetA6StarsHero, 1); break;
			}
		}

		public static void SendGetItemMetricAchievementSignal(EquipmentData equipmentData)
		{
			if (equipmentData == null)
			{
				return;
			}
			SendMetric(MetricAchievementID.GetAnItem, 1);
			switch (equipmentData.GetGrade())
			{
				case 4: SendMetric(MetricAchievementID.AcquireA4StarItem, 1); break;
				case 5: SendMetric(MetricAchievementID.AcquireA5StarItem, 1); break;
				case 6: SendMetric(MetricAchievementID.AcquireA6StarItem, 1); break;
			}
		}

		// A hero that has just reached the top level counts as an upgraded hero.
		public static void SendHeroMaxLevelAchievementSignal(int levelBefore, HeroData heroData)
		{
			if (heroData != null && levelBefore < MaxHeroLevel && heroData.lv >= MaxHeroLevel)
			{
				SendMetric(MetricAchievementID.UpgradeAHero, 1);
			}
		}
	}
}
