/*
 * Logs a rejected dice roll status and shows an error popup with an OK button. The status code's
 * string form is the localization key.
 */
using core.drataTo.GameData;
using core.drataTo.Network;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnHopscotchxRollDiceStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
            drataTo.Utils.Core.Service.Get<rot.main.datamanager.SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK));
        }
    }
}
