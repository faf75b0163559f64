using rot.net;

namespace rot.dataManager.offlineMode
{
	// The player's mining state as the server sends it: the mines, the raids on them, and today's searches for mines to attack.
	public class MiningData
	{
		public Mine[] mines = new Mine[0];
		public MineDefenseRecord[] defenseRecords = new MineDefenseRecord[0];
		public int searchCount;

		public MiningData()
		{
		}
	}
}
