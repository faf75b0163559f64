/*
 * On a failed end of a mine attack, shows an error popup. Its OK button runs a callback that looks
 * up the offline-mode place from the taken-place config and navigates there.
 */
using Assets.Scripts.main.config;
using Assets.Scripts.main.datamanager.staticdatamanager;
using drataTo.Utils.CSV;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnMineEndAttackStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            ShowErrorPopup();
        }

        private void ShowErrorPopup()
        {
            // The lookup runs inside the callback, so the config is read only when the button is
            // pressed, not when the error arrives.
            EventDelegate.Callback callback = delegate
            {
                var config = Service.Get<ConfigManager>().GetTakenPlaceConfig();
                int placeId = config.GetOfflineModePlace();
                Service.Get<GoToTakenPlaceManager>().OnClick(placeId);
            };

            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(
                new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK_UPCASE, new EventDelegate(callback)));
        }
    }
}
