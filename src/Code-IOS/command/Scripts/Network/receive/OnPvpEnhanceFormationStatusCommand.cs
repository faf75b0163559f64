/*
 * Shows an error popup for a failed formation enhancement, with text localized from the status
 * code as a string key and an upper-case OK button.
 */
using drataTo.Utils.Core;
using drataTo.Utils.Core.Context;

namespace rot.command.Network.receive
{
    public class OnPvpEnhanceFormationStatusCommand : strange.extensions.command.impl.Command
    {
		[Inject]
		public RecNotifyApiStatus status { get; set; }

        public OnPvpEnhanceFormationStatusCommand()
        {
        }

        public override void Execute()
        {
			Service.Get<rot.main.datamanager.SignalManager> ().showErrorPopupSignal.Dispatch (new ErrorPopupParameter(Localization.Get(status.statusCode+""), LocalizationText.OK_UPCASE));
        }
    }
}
