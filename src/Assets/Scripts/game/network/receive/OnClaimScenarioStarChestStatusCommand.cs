/*
 * Handles a failed scenario star chest claim: logs the status, looks up the localized message
 * keyed by the status code and shows it in an error popup with an OK button.
 */
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using rot.main.datamanager;
using rot.main.view;
using rot.main.signals;

namespace rot.command.Network.receive {
    
    public class OnClaimScenarioStarChestStatusCommand : strange.extensions.command.impl.Command
    {
        [Inject] public RecNotifyApiStatus status { get; set; }
        
        public override void Execute ()
        {
            GameLog.NetworkApiStatusLog(status);
            string error = Localization.Get(status.statusCode.ToString());
            
            var parameter = new ErrorPopupParameter (error, LocalizationText.OK);
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch (parameter);
        }
    }
}
