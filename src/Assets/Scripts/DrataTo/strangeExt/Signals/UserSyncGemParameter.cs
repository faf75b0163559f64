// A change of the player's gems the server confirmed: the amount, the new total, why, and the display delay.
public class UserSyncGemParameter
{
	public int gem;
	public int currentGem;
	public Reasons reason;
	public float delay;

	public UserSyncGemParameter(int gem, int currentGem, Reasons reason, float delay = 0f)
	{
		this.gem = gem;
		this.currentGem = currentGem;
		this.reason = reason;
		this.delay = delay;
	}
}
