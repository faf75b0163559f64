namespace rot.dataManager.offlineMode
{
	public enum CaveType
	{
		GOLD,
		GOLD_PLUNDER
	}
}
