/*
 * Reports a failed user-detail request: logs the status, then shows an error popup with an OK
 * button, using the status object's string form as the localization key.
 */
using strange.extensions.command.impl;
using rot.net;
using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.command.Network.receive
{
    public class OnReadUserDetailInfoStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);

            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(
                new ErrorPopupParameter(Localization.Get(status.ToString()), LocalizationText.OK));
        }
    }
}
