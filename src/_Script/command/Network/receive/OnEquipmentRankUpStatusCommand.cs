/*
 * Shows a default-priority error popup with an OK button and the localized text for the injected
 * status code; the status is not logged.
 */
using rot.main.signals;
using Sfs2X.Entities.Data;
using rot.main.datamanager;
using drataTo.Utils.Core;
using rot.config;

namespace rot.command.Network.receive
{
    public class OnEquipmentRankUpStatusCommand:strange.extensions.command.impl.Command
    {

        [Inject]
        public RecNotifyApiStatus status{ get; set; }

        public override void Execute()
        {
			Service.Get<SignalManager> ().showErrorPopupSignal.Dispatch (new ErrorPopupParameter (Localization.Get(status.statusCode.ToString()), LocalizationText.OK, null, ErrorPopupPriority.DEFAULT));
        }
    }
}
