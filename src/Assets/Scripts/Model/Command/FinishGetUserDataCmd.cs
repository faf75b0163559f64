/*
 * Sets the finishGetUserData flag on the shared GameStaticData service, logs it, then dispatches
 * the login-requirement-complete signal.
 */
using strange.extensions.command.impl;
using drataTo.Utils.Core;

public class FinishGetUserDataCmd : Command
{
    [Inject]
    public LoginRequirementCompleteSignal loginRequirementCompleteSignal { get; set; }

    public override void Execute()
    {
        Service.Get<GameStaticData>().finishGetUserData = true;
        UnityEngine.DLog.Log("Finish Get UserData");
        loginRequirementCompleteSignal.Dispatch();
    }
}
