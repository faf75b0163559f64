using System.Collections.Generic;

namespace rot.main.releaseNewHero
{
	// The new-hero release event's static data (Config/ReleaseNewHeroConfig): its materials, where they drop,
	// how many of each an exchange asks, and the reward groups an exchange gives; each table keyed by row id.
	public class ReleaseNewHeroConfig
	{
		public Dictionary<string, ReleaseNewHeroMaterialInfo> materials = new Dictionary<string, ReleaseNewHeroMaterialInfo>();
		public Dictionary<string, ReleaseNewHeroDropInfo> drops = new Dictionary<string, ReleaseNewHeroDropInfo>();
		public Dictionary<string, ReleaseNewHeroExchangeInfo> exchanges = new Dictionary<string, ReleaseNewHeroExchangeInfo>();
		public Dictionary<string, ReleaseNewHeroExchangeRequirementConfig> exchangeRequirements = new Dictionary<string, ReleaseNewHeroExchangeRequirementConfig>();
		public Dictionary<string, ReleaseNewHeroGroupRewardInfo> rewards = new Dictionary<string, ReleaseNewHeroGroupRewardInfo>();

		public ReleaseNewHeroMaterialInfo GetMaterialInfo(int materialId)
		{
			foreach (ReleaseNewHeroMaterialInfo info in materials.Values)
			{
				if (info.id == materialId)
				{
					return info;
				}
			}
			return null;
		}

		public ReleaseNewHeroExchangeInfo GetExchangeInfoByEventId(int eventId)
		{
			foreach (ReleaseNewHeroExchangeInfo info in exchanges.Values)
			{
				if (info.eventId == eventId)
				{
					return info;
				}
			}
			return null;
		}
	}

	public class ReleaseNewHeroMaterialInfo
	{
		public int id { get; set; }
		public string name { get; set; }
		public string localizeDesc1 { get; set; }
		public string localizeDesc2 { get; set; }
	}

	// dropPlace: "Scenario", "Tower", "DailyBoss" or "DefenseMode".
	public class ReleaseNewHeroDropInfo
	{
		public int eventId { get; set; }
		public int materialId { get; set; }
		public string dropPlace { get; set; }
		public float rate { get; set; }
	}

	public class ReleaseNewHeroExchangeInfo
	{
		public int eventId { get; set; }
		public int exchangeRequirementGroupId { get; set; }
		public int rewardGroupId { get; set; }
	}

	public class ReleaseNewHeroExchangeRequirementConfig
	{
		public int groupId { get; set; }
		public int materialId { get; set; }
		public int quantity { get; set; }
	}

	// type: "gold", "hero", "scroll", "equipment" or "clover".
	public class ReleaseNewHeroGroupRewardInfo
	{
		public int groupdId { get; set; }
		public string type { get; set; }
		public int configId { get; set; }
		public int quantity { get; set; }
	}
}
