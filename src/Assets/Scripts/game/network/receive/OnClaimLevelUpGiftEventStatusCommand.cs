/*
 * Handles a failed level-up gift claim by looking up the localized text keyed by the status code
 * and dispatching an error popup with an OK button through the signal manager.
 */
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using rot.main.datamanager;
using rot.main.view;
using rot.main.signals;

namespace rot.command.Network.receive {
    
    public class OnClaimLevelUpGiftEventStatusCommand : strange.extensions.command.impl.Command {
        [Inject] public RecNotifyApiStatus status {get;set;}

        public OnClaimLevelUpGiftEventStatusCommand ()
        {
        }

        public override void Execute ()
        {
            rot.main.datamanager.SignalManager signalManager = Service.Get<rot.main.datamanager.SignalManager>();

            string error = Localization.Get(status.statusCode.ToString());

            var parameter = new ErrorPopupParameter (error, LocalizationText.OK_UPCASE);
            signalManager.showErrorPopupSignal.Dispatch (parameter);
        }
    }
}
