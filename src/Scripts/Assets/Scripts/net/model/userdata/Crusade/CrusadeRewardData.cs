// One line of a crusade treasure's rewards: the server's reward text ("Gold:100", "Hero:3:1021", ...) and how many times it came.
public class CrusadeRewardData
{
	public string reward;
	public int quantity;

	public CrusadeRewardData(string reward, int quantity)
	{
		this.reward = reward;
		this.quantity = quantity;
	}

	public bool Equal(CrusadeRewardData other)
	{
		return other != null && reward == other.reward;
	}
}
