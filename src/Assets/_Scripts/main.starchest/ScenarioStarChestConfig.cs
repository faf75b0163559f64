using System.Collections.Generic;

namespace rot.main.starchest
{
	// The scenario star chests (Config/ScenarioStarChestConfig): each map and difficulty has chests that open
	// once the player holds requiredStars stars on that map; rows keyed by chest id.
	public class ScenarioStarChestConfig
	{
		public Dictionary<string, ScenarioStarChestInfo> chests = new Dictionary<string, ScenarioStarChestInfo>();

		public ScenarioStarChestInfo GetChest(int id)
		{
			ScenarioStarChestInfo info;
			if (chests.TryGetValue(id.ToString(), out info))
			{
				return info;
			}
			foreach (ScenarioStarChestInfo chest in chests.Values)
			{
				if (chest.id == id)
				{
					return chest;
				}
			}
			return null;
		}
	}

	public class ScenarioStarChestInfo
	{
		public int id { get; set; }
		public int mapId { get; set; }
		public int difficultyId { get; set; }
		public int requiredStars { get; set; }
		// what the chest gives: rewardQuantities[i] of rewardTypes[i] (a GiftType name: "GOLD", "GEM", "HERO", "SCROLL", "ITEM" ...), of config rewardConfigIds[i] where the type has one
		public string[] rewardTypes { get; set; }
		public int[] rewardConfigIds { get; set; }
		public int[] rewardQuantities { get; set; }
	}
}
