/*
 * Handles a failed purchase validation reply: the localized text for the status code is formatted
 * with the reply's extra data and shown in a popup. Outside IAP test mode it also dispatches a
 * validation failure carrying the developer payload of the cached purchase request together with
 * the status code.
 */
using UnityEngine;
using core.drataTo.GameData;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;
using core.drataTo.Network;
using rot.main.shopsignals;

namespace rot.command.Network.receive
{
    public class OnIapSuccessStatusCommand : Command {

        [Inject]
        public RecNotifyApiStatus status { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        [Inject]
        public OnIAPValidationFailSignal validationFailSignal { get; set; }

        public override void Execute()
        {
			GameLog.NetworkApiStatusLog(status);
			string message = string.Format(Localization.Get(status.statusCode.ToString()), status.additionalData);
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(message, LocalizationText.OK_UPCASE));
            if(!Service.Get<ConfigManager>().GetConstantConfig().enableIAPTestMode)
                validationFailSignal.Dispatch(new RecPurchaseValidationResult(cacheServerRequestData.sendIapSuccessRequest.DeveloperPayload, status.statusCode));
        }
    }
}
