namespace rot.net
{
	// A player's tower-of-devils progress as the server sends it: the highest floor unlocked in each tower,
	// packed one byte a tower (tower 1 in the lowest byte) into a long sent as text.
	public class TowerData
	{
		public string progress = "0";

		public TowerData()
		{
		}

		public long ToLong()
		{
			long value;
			return long.TryParse(progress, out value) ? value : 0L;
		}
	}
}
