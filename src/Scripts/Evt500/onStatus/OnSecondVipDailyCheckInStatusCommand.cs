/*
 * Handles a failed second VIP daily claim by logging the status and showing an OK error popup with
 * no callback.
 */
using drataTo.Utils.Core;
using UnityEngine;
using rot.main.datamanager;
using strange.extensions.command.impl;
using UtilsLib.Logic;

namespace rot.command.Network.receive {
	public class OnSecondVipDailyCheckInStatusCommand : Command
	{
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
            // The localized string is used as a format pattern, and additionalData fills its first
            // placeholder.
            string text = string.Format(Localization.Get(status.statusCode.ToString()), status.additionalData);
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(
                new ErrorPopupParameter(
                    text,
                    LocalizationText.OK_UPCASE,
                    null,
                    ErrorPopupPriority.DEFAULT
                )
            );
        }
    }
}
