/*
 * Shows an error popup when starting a PvP battle fails, with text localized from the status code
 * as a string and an OK button; no key is spent here.
 */
using UnityEngine;

using drataTo.Utils.Core;
using drataTo.Utils.Core.Context;
using rot.main.datamanager;
using rot.main.signals;
using rot.net;

namespace rot.command.Network.receive
{
    public class OnPvpStartStatusCommand : strange.extensions.command.impl.Command
    {
		[Inject]
		public RecNotifyApiStatus status { get; set; }

        public OnPvpStartStatusCommand()
        {
        }

        public override void Execute()
        {
			Service.Get<rot.main.datamanager.SignalManager> ().showErrorPopupSignal.Dispatch (new ErrorPopupParameter(Localization.Get(status.statusCode+""), LocalizationText.OK));
        }
    }
}
