/*
 * Shows an error popup for a failed hero call back. The localized text for the status code is used
 * as a format string, and the status's additional data is inserted into it without localization.
 */
using Assets.Scripts.net;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net;
using strange.extensions.command.impl;
using System;

namespace rot.command.Network.receive
{
    public class OnCallHeroBackStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
            String desc = String.Format(Localization.Get(status.statusCode.ToString()), status.additionalData);
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(desc, LocalizationText.OK_UPCASE, null, ErrorPopupPriority.DEFAULT)); 
        }
    }
}
