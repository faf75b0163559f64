/*
 * Logs a failed scenario revive status; no popup or state change follows.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

public class OnScenarioReviveStatusReceivedCommand : Command
{
    [Inject]
    public RecNotifyApiStatus status { get; set; }

    public override void Execute()
    {
        GameLog.NetworkApiStatusLog(status);
    }
}
