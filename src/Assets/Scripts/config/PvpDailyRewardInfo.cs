// What the arena pays each day for a rank range: gems, gold and glory points.
public class PvpDailyRewardInfo
{
	public int fromRank;
	public int toRank;
	public int gem;
	public int gold;
	public int gp;
}
