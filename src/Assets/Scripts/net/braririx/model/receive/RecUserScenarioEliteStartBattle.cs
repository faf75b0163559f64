/// <summary>
/// Elite scenario battle-start reply: everything in the normal start reply plus a questId.
/// </summary>
public class RecUserScenarioEliteStartBattle : RecUserScenarioStartBattle
{
    public int questId;
}
