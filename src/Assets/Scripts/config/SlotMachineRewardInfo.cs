namespace rot.config
{
	// One reward on the slot machine's wheel for a period: an ItemInfo type name, config id and quantity.
	public class SlotMachineRewardInfo
	{
		public int id;
		public int period;
		public string type = string.Empty;
		public int configId;
		public int quantity;
	}
}
