/*
 * Reports a failed formation change by showing an error popup with the localized text for the
 * status code and an OK button; the status itself is not logged.
 */
using Assets.Scripts.net;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.messages;
using rot.main.signals;
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnChangFormationStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status {get;set;}

        public override void Execute()
        {
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK_UPCASE, null, ErrorPopupPriority.DEFAULT));
        }
    }
}
