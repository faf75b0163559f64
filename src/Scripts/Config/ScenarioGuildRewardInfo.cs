namespace rot.config
{
	// One item a guild boss's chest gives the guilds of a damage rank: an ItemInfo type name, config id and quantity.
	public class ScenarioGuildRewardInfo
	{
		public int id;
		public int bossId;
		public string rank = string.Empty;
		public string type = string.Empty;
		public int configId;
		public int quantity;
	}
}
