/*
 * Handles a failed slot machine reset. It logs the status and shows an error popup whose text is
 * the localized string keyed by the status code. It then dispatches the signal that hides the
 * input-blocking popup.
 */
namespace rot.command.Network.receive
{
    using drataTo.Utils;
    using rot.main.datamanager;
    using strange.extensions.command.impl;

    public class OnSlotMachineResetOngoingSessionStatusCommand : Command
    {
        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(this.Status);
            Core.Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(this.Status.statusCode.ToString()), LocalizationText.OK_UPCASE, null, ErrorPopupPriority.DEFAULT));
            Core.Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
        }

        [Inject]
        public RecNotifyApiStatus Status { get; set; }
    }
}
