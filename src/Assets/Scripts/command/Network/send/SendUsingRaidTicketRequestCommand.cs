/*
 * Single raid-ticket use: the command caches the injected SendUsingRaidTicketObject with
 * SetRaidRequest before sending it through ROTConnector.
 */
using rot.net;

public class SendUsingRaidTicketRequestCmd : strange.extensions.command.impl.Command
{
    [Inject]
    public ROTConnector connector { set; get; }

    [Inject]
    public SendUsingRaidTicketObject sendObj { set; get; }

    [Inject]
    public CacheServerRequestData CacheServerRequestData { set; get; }

    public override void Execute()
    {
        this.CacheServerRequestData.SetRaidRequest(sendObj);
        connector.SendUsingRaidTicketRequest(sendObj);
    }
}

/// <summary>
/// Carries a scenario id and a CmdIdName string for a raid request.
/// </summary>
public class SendUsingRaidTicketObject
{
    public int scenarioId;
    public string CmdIdName;

    public SendUsingRaidTicketObject(int scenarioId, string cmdIdName)
    {
        this.scenarioId = scenarioId;
        this.CmdIdName = cmdIdName;
    }
}

/// <summary>
/// Extends the single raid object with a count, so both raid commands pass their objects to the
/// same SetRaidRequest cache setter.
/// </summary>
public class SendUsingMultipleRaidTicketObject : SendUsingRaidTicketObject
{
    public int count;

    public SendUsingMultipleRaidTicketObject(int scenarioId, string cmdIdName, int count)
        : base(scenarioId, cmdIdName)
    {
        this.count = count;
    }
}
