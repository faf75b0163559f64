/*
 * Applies a successful scenario revive from the server: it counts the revive, syncs the gem
 * balance to the server's value, restores the leader and removes the gray effect. When result is
 * false, only the two log lines run.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.net.analytics;
using strange.extensions.command.impl;

public class OnScenarioReviveCommand : ExtensionResponseBaseCommand
{
    [Inject]
    public ReviveLeaderSignal reviveSignal { get; set; }

    [Inject]
    public ScaleGraySignal graySignal { get; set; }

    public override void Execute()
    {
        RecUserScenarioRevive receivedPackage = packageProcessing.processReceivedPackage<RecUserScenarioRevive>(param);

        GameLog.Log("Revive Result: " + receivedPackage.result);
        GameLog.Log("Revive CurGem: " + receivedPackage.currentGem);

        if (receivedPackage.result)
        {
            // Increase revive times in current battle
            Service.Get<DungeonData>().reviveTimes++;

            // Update user gem
            Service.Get<SignalManager>().userSyncGemSignal.Dispatch(new UserSyncGemParameter(0, receivedPackage.currentGem, Reasons.SCENARIO_REVIVE,0));

            // Revive - refresh state
            reviveSignal.Dispatch();

            // Animate from gray -> unGray
            graySignal.Dispatch(false);
        }
    }
}
