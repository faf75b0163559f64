using System.Collections.Generic;

// Defense mode's static data: its difficulties (one dungeon each) and the portal skills.
public class DefenseModeConfig
{
	public Dictionary<string, DefenseModeDifficultyConfig> difficulties = new Dictionary<string, DefenseModeDifficultyConfig>();
	public Dictionary<string, DefenseModePortalSkillConfig> portalSkills = new Dictionary<string, DefenseModePortalSkillConfig>();

	public DefenseModeDifficultyConfig GetDefenseModeDifficultyConfigByDungeonId(int dungeonId)
	{
		if (difficulties != null)
		{
			foreach (DefenseModeDifficultyConfig config in difficulties.Values)
			{
				if (config.dungeonId == dungeonId)
				{
					return config;
				}
			}
		}
		return null;
	}

	public DefenseModePortalSkillConfig GetDefenseModePortalSkillConfig(string key)
	{
		DefenseModePortalSkillConfig config;
		if (portalSkills != null && portalSkills.TryGetValue(key, out config))
		{
			return config;
		}
		return new DefenseModePortalSkillConfig { id = key };
	}
}
