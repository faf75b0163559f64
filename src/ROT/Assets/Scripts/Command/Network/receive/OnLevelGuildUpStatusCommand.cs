/*
 * Reports a failed guild level-up request: logs the API status and shows an error popup whose text
 * is looked up by the status code's string form.
 */
using Assets.Scripts.main.datamanager.staticdatamanager;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnLevelGuildUpStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(
                new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK));
        }
    }
}
