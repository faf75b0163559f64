// A change of the player's gold the server confirmed: how much came in or went out (shown by reward popups),
// the new total, why (for tracking), and how long the resource bar waits before it shows the new total.
public class UserSyncGoldParameter
{
	public int gold;
	public int currentGold;
	public Reasons reason;
	public float delay;

	public UserSyncGoldParameter(int gold, int currentGold, Reasons reason, float delay = 0f)
	{
		this.gold = gold;
		this.currentGold = currentGold;
		this.reason = reason;
		this.delay = delay;
	}
}
