/*
 * Shows an error popup for a failed mining start, using the status code's string form as the
 * localization key and an upper-case OK button.
 */
using Assets.Scripts.main.datamanager.staticdatamanager;
using Assets.Scripts.net.model;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{

    public class OnMiningStartStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(
                new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK_UPCASE));
        }
    }
}
