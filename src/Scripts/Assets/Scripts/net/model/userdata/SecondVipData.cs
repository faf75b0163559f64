// The player's second VIP state as the server sends it.
public class SecondVipData
{
	public int level;
	public int point;
	public int dailyCheckInCount;
}
