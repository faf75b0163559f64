using rot.utils;

namespace rot.main.systems
{
	// One spawn waiting in the battle's "SpawnQueue": the map cell, the wave it belongs to and its index in that wave.
	public class SpawnQueueData
	{
		public CellPos pos;
		public int wave;
		public int index;

		public SpawnQueueData(CellPos pos, int wave, int index)
		{
			this.pos = pos;
			this.wave = wave;
			this.index = index;
		}
	}
}
