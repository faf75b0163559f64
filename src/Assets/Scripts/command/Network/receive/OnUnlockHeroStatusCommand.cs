/*
 * Handles a failed hero unlock by logging the status and showing an error popup with the localized
 * text for the status code and an OK button.
 */
namespace Assets.Scripts.command.Network.receive
{
    using global::drataTo.Utils.Core;
    using rot.main.datamanager;

    public class OnUnlockHeroStatusCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);

            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK, null, ErrorPopupPriority.DEFAULT));
        }
    }
}
