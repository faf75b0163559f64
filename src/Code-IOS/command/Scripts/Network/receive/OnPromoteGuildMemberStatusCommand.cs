/*
 * Reports a failed guild member promotion. The status is logged, and an error popup shows the text
 * localized from the status code, turned into a string, with an OK button.
 */
using UnityEngine;

using drataTo.Utils.Core;
using drataTo.Utils.Core.Context;

namespace rot.command.Network.receive
{
    public class OnPromoteGuildMemberStatusCommand : strange.extensions.command.impl.Command
    {
		[Inject]
		public RecNotifyApiStatus status { get; set; }

        public OnPromoteGuildMemberStatusCommand()
        {
        }

        public override void Execute()
        {
			GameLog.NetworkApiStatusLog (status);
			Service.Get<rot.main.datamanager.SignalManager> ().showErrorPopupSignal.Dispatch (new ErrorPopupParameter (Localization.Get (status.statusCode + ""), LocalizationText.OK));
        }
    }
}
