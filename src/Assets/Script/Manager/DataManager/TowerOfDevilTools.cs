namespace rot.main.datamanager
{
	// Reads tower progress packed as TowerData sends it: the highest floor unlocked in each tower, one byte a tower.
	public static class TowerOfDevilTools
	{
		public static int GetHighestFloorUnlock(int towerId, long packedProgress)
		{
			if (towerId < 1 || towerId > 8)
			{
				return 0;
			}
			return (int)((packedProgress >> ((towerId - 1) * 8)) & 0xFF);
		}
	}
}
