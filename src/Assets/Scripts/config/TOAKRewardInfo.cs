namespace rot.config
{
	// A two of a kind reward in the config: an ItemInfo type name, config id and quantity; `final` marks the
	// reward for matching every pair.
	public class TOAKRewardInfo
	{
		public int id;
		public string type = string.Empty;
		public int configId;
		public int quantity;
		public bool final;
	}
}
