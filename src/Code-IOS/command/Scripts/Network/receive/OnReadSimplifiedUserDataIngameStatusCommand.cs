/*
 * Reports a failed in-game simplified user data read. The status is logged, and an error popup
 * shows the text localized from the status code as a string, with an upper-case OK button.
 */
using UnityEngine;

using drataTo.Utils.Core;
using drataTo.Utils.Core.Context;
using Sfs2X.Entities.Data;
using Assets.Scripts.Common.Utils;

namespace rot.command.Network.receive
{
    public class OnReadSimplifiedUserDataIngameStatusCommand : strange.extensions.command.impl.Command
    {
		[Inject]
		public RecNotifyApiStatus status { get; set; }

		public OnReadSimplifiedUserDataIngameStatusCommand()
        {
        }

        public override void Execute()
        {
			GameLog.NetworkApiStatusLog (status);
			Service.Get<rot.main.datamanager.SignalManager> ().showErrorPopupSignal.Dispatch (new ErrorPopupParameter(Localization.Get(status.statusCode+""), LocalizationText.OK_UPCASE));
		}
    }
}
