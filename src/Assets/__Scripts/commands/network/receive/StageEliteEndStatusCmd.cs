/*
 * Logs a failed elite-battle-end status and shows an OK error popup, with no callback, whose
 * message is the localized status-code name.
 */
using rot.net;
using rot.main.datamanager;
using rot.main.signals;
using UnityEngine;

    public class OnScenarioEliteEndStatusCmd : strange.extensions.command.impl.Command
    {
        [Inject]
        public RecNotifyApiStatus status { set; get; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK_UPCASE, null, ErrorPopupPriority.DEFAULT));        
        }
    }
