using System.Collections.Generic;

// One defense mode difficulty: its dungeon, the level that opens it, the power it asks, its texts, and the
// rewards the chest of each wave may give (by wave number).
public class DefenseModeDifficultyConfig
{
	public int dungeonId;
	public int minUserLevel;
	public long powerRecommended;
	public string nameLocalizeKey = string.Empty;
	public string informationLocalizeKey = string.Empty;
	public string noticeLocalizeKey = string.Empty;
	public string skillRecommendedLocalizeKey = string.Empty;
	public Dictionary<string, List<DefenseModeChestRewardConfig>> chestRewards = new Dictionary<string, List<DefenseModeChestRewardConfig>>();
}
