/*
 * Checks whether adding clovers would exceed the configured maximum before continuing. Over the
 * limit, a confirm popup shows the warning text and carries both callbacks; otherwise successCB
 * runs at once.
 */
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

public class CheckCloverReachLimitCmd : Command {
    public CheckCloverReachLimitCmd() {
    }

    [Inject]
    public CheckCLoverReachLimitParameter parameter { get; set; }
    
    public override void Execute() {
        int currentClover = Service.Get<UserData>().clover;
        int maxClover = Service.Get<ConfigManager>().GetConstantConfig().maxClover;

        // The comparison is strictly greater, so with a max of 100, 95 + 5 goes straight to
        // success while 95 + 6 shows the warning.
        bool reachLimitAfterPlused = (currentClover + parameter.valuePlus) > maxClover;

        if (reachLimitAfterPlused) {
            // Passing the callbacks into the popup leaves the player's choice there to decide
            // which one runs.
            Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(
                new ConfirmPopupParameter(string.Empty, LocalizationText.MAX_CLOVER_WARNING, parameter.failureCB
                    , parameter.successCB));
        }
        else {
            parameter.successCB.Execute();
        }
    }
}

/// <summary>
/// Bundles the amount to add with the success and failure callbacks that CheckCloverReachLimitCmd
/// runs or hands to the popup.
/// </summary>
public class CheckCLoverReachLimitParameter {
    public int valuePlus;
    public EventDelegate successCB;
    public EventDelegate failureCB;

    public CheckCLoverReachLimitParameter(int valuePlus, EventDelegate successCB, EventDelegate failureCB) {
        this.valuePlus = valuePlus;
        this.successCB = successCB;
        this.failureCB = failureCB;
    }
}
