/// <summary>
/// Reply to a scenario revive: a result flag and the player's gem count.
/// </summary>
public class RecUserScenarioRevive : BaseRecModel
{
    public bool result;
	public int currentGem;
}
