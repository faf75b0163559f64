/*
 * Handles a failed slot machine spin: it logs the status, shows an OK error popup localized from
 * the status code's name, and then dispatches hideBlockInputPopupSignal.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;
using UtilsLib.Logic;

namespace rot.command.Network.receive {

	public class OnSlotMachineDoSpinStatusCommand : Command
	{
        [Inject]
        public RecNotifyApiStatus Status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(Status);
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(
                new ErrorPopupParameter(
                    Localization.Get(Status.statusCode.ToString()),
                    LocalizationText.OK_UPCASE,
                    null,
                    ErrorPopupPriority.DEFAULT
                )
            );
            // Dispatched after the error popup, so the block-input popup is hidden on this failure
            // path as well.
            Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
        }
	}
}
