/*
 * Logs the status of a team selection reply and does nothing else.
 */
using drataTo.Utils;
using strange.extensions.command.impl;
using UnityEngine;

public class OnTeamSelectStatusCommand : Command
{
    public override void Execute()
    {
        GameLog.NetworkApiStatusLog(this.status);
    }

    [Inject]
    public RecNotifyApiStatus status { get; set; }
}
