namespace rot.dataManager.offlineMode
{
	public enum CaveStatus
	{
		ONGOING,
		COMPLETE
	}
}
