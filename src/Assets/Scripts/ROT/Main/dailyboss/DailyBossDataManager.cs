using System.Collections.Generic;
using drataTo.Utils.Core;
using LitJson2;
using UnityEngine;

namespace rot.main.dailyboss {
	// The daily boss challenges: the mode and difficulty chosen, the dungeon of each (a mode's challenge dungeons
	// in id order, one a difficulty), the team each mode keeps, the heroes a mode lets in (the guardians fight
	// hand to hand, the marksmen from afar, the beauties are heroines) and the level each difficulty asks.
	public class DailyBossDataManager {
		// the difficulties' unlock levels ship as a JSON list, easiest first
		public const string DIFFICULTY_CONFIG_PATH = "Config/DailyBossDifficultyConfig";

		private List<DailyBossDifficultyConfig> difficultyConfigs = new List<DailyBossDifficultyConfig>();

		public DailyBossMode DailyBossModeSelected { get; set; }
		public DailyBossDifficulty DailyBossDifficultySelected { get; set; }

		public DailyBossDataManager() {
			TextAsset asset = Resources.Load<TextAsset>(DIFFICULTY_CONFIG_PATH);
			if (asset != null && !string.IsNullOrEmpty(asset.text)) {
				difficultyConfigs = JsonMapper.ToObject<List<DailyBossDifficultyConfig>>(asset.text);
			}
			Reset();
			Service.Set<DailyBossDataManager>(this);
		}

		public void Reset() {
			DailyBossModeSelected = DailyBossMode.GUARDIAN;
			DailyBossDifficultySelected = DailyBossDifficulty.ONE;
		}

		public DailyBossDifficultyConfig GetDailyBossDifficultyConfig(DailyBossDifficulty difficulty) {
			int index = (int)difficulty;
			if (difficultyConfigs != null && index < difficultyConfigs.Count && difficultyConfigs[index] != null) {
				return difficultyConfigs[index];
			}
			return new DailyBossDifficultyConfig();
		}

		private static DungeonMode GetDungeonMode(DailyBossMode mode) {
			switch (mode) {
				case DailyBossMode.GUARDIAN: return DungeonMode.GUARDIAN_CHALLENGE;
				case DailyBossMode.MARKSMAN: return DungeonMode.MARKSMAN_CHALLENGE;
				default: return DungeonMode.BEAUTY_CHALLENGE;
			}
		}

		private static Purpose GetPurpose(DailyBossMode mode) {
			switch (mode) {
				case DailyBossMode.GUARDIAN: return Purpose.DAILY_BOSS_GUARDIAN;
				case DailyBossMode.MARKSMAN: return Purpose.DAILY_BOSS_MARKSMAN;
				default: return Purpose.DAILY_BOSS_BEAUTY;
			}
		}

		public int GetDungeonId(DailyBossMode mode, DailyBossDifficulty difficulty) {
			List<DungeonInfo> dungeons = new List<DungeonInfo>();
			DungeonConfig config = Service.Get<ConfigManager>().GetDungeonConfig();
			DungeonMode dungeonMode = GetDungeonMode(mode);
			if (config != null && config.dungeon != null) {
				foreach (DungeonInfo info in config.dungeon.Values) {
					if (info.mode == dungeonMode) {
						dungeons.Add(info);
					}
				}
			}
			dungeons.Sort(delegate(DungeonInfo a, DungeonInfo b) { return a.id.CompareTo(b.id); });
			int index = (int)difficulty;
			return index < dungeons.Count ? dungeons[index].id : 0;
		}

		public DungeonTeamDataManager GenerateTeamDataManager(DailyBossMode mode) {
			DungeonTeamDataManager team = new DungeonTeamDataManager(false);
			team.ChangeTeam(AbstractTeamDataManager.CreateTeamData(GetPurpose(mode)));
			return team;
		}

		public bool IsValidHero(DailyBossMode mode, int heroId) {
			HeroAdvanceStats stats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(heroId);
			if (stats == null) {
				return false;
			}
			switch (mode) {
				case DailyBossMode.GUARDIAN: return stats.ATTACKTYPE == AttackType.melee;
				case DailyBossMode.MARKSMAN: return stats.ATTACKTYPE == AttackType.range;
				default: return IsHeroine(stats.tag);
			}
		}

		private static bool IsHeroine(string tag) {
			if (string.IsNullOrEmpty(tag)) {
				return false;
			}
			string lower = tag.ToLowerInvariant();
			return lower.Contains("female") || lower.Contains("beauty");
		}
	}
}
