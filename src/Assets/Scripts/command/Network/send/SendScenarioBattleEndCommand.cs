/*
 * Sends the end-of-battle report for a scenario: the command hands an injected
 * SendScenarioBattleEndObject to ROTConnector unchanged.
 */
using rot.net;

public class SendScenarioBattleEndCommand : strange.extensions.command.impl.Command
{
    [Inject]
    public SendScenarioBattleEndObject battleEndObj { set; get; }

    [Inject]
    public ROTConnector connector { set; get; }

    public override void Execute()
    {
        connector.SendScenarioEndBattle(battleEndObj);
    }
}

/// <summary>
/// Bundles the battle result, gold, user and hero experience, battle id and elapsed frame count; it
/// is also used by the elite end command.
/// </summary>
public class SendScenarioBattleEndObject
{
    public bool result;
    public int goldAmount;
    public int userExp;
    public int heroExp;
    public string battleId;
    public int elapsedFrames;
    public bool mysticChestOpened;

    /// <summary>
    /// mysticChestOpened defaults to false for callers that omit it.
    /// </summary>
    public SendScenarioBattleEndObject(bool result, int goldAmount, int userExp,
        int heroExp, string battleId, int elapsedFrames, bool mysticChestOpened = false)
    {
        this.result = result;
        this.goldAmount = goldAmount;
        this.userExp = userExp;
        this.heroExp = heroExp;
        this.battleId = battleId;
        this.elapsedFrames = elapsedFrames;
        this.mysticChestOpened = mysticChestOpened;
    }
}
