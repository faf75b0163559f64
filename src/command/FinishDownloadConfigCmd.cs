/*
 * Marks config loading as finished in ConfigManager and GameStaticData, dispatches the
 * login-requirement signal, then sends the delayed analytics event packages.
 */
using System;

using strange.extensions.command.impl;
using strange.extensions.signal.impl;

using Com.Telvavex.RuinOfGods.Net;

using drataTo.Utils.Core;

using rot.net;

public class FinishDownloadConfigCmd : Command {
    public FinishDownloadConfigCmd()
    {
    }

    [Inject]
    public LoginRequirementCompleteSignal loginRequirementCompleteSignal {get;set;}

    [Inject]
    public AnalyticsWrapper aw {
        get; set;
    }

    public override void Execute()
    {
        Service.Get<ConfigManager>().OnFinishLoadConfig();
        Service.Get<GameStaticData>().finishDownloadConfig = true;
        this.loginRequirementCompleteSignal.Dispatch();

        // Analytics errors are logged, not rethrown. The login signal has already gone out by this
        // point, so login goes on either way.
        try {
            this.aw.trackDelayedEventPackages();
        } catch (Exception e) {
            GameLog.LogError(e.Message + e.StackTrace);
        }
    }
}
