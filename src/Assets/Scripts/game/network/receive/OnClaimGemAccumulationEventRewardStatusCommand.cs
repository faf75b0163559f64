/*
 * Handles a failed gem accumulation reward claim: logs the status, formats the localized message
 * for the status code with the server's additionalData as its argument, and shows it in an error
 * popup with an OK button.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using Sfs2X.Entities.Data;
using rot.main.view;

namespace rot.command.Network.receive
{
    public class OnClaimGemAccumulationEventRewardStatusCommand : strange.extensions.command.impl.Command
    {
        [Inject] public RecNotifyApiStatus status {get;set;}

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);

            string error = string.Format(Localization.Get(status.statusCode.ToString()), status.additionalData);

            var parameter = new ErrorPopupParameter(error, LocalizationText.OK_UPCASE);
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(parameter);
        }
    }
}
