/*
 * Handles a status reply for the guild notice write. It logs the status and shows an error popup
 * whose text is the localized status code, with an OK button.
 */
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.command.Network.receive
{
    public class OnWriteGuildNoticeStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK));
        }
    }
}
