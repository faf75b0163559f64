/*
 * Reacts to a failed lock-hero request. It logs the API status, then shows an error popup with an
 * OK button; the popup text is looked up using the numeric status code's string form as the
 * localization key.
 */
using Assets.Scripts.main.datamanager.staticdatamanager;
using Assets.Scripts.main.net.signal;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.receive
{
    public class OnLockHeroStatusCommand : Command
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
