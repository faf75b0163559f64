/*
 * Reports a failed guild check-in by logging the status and showing an error popup with the
 * localized text for the status code and an OK button.
 */
using Assets.Scripts.net;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnCheckInGuildStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK, null, ErrorPopupPriority.DEFAULT));
        }
    }
}
