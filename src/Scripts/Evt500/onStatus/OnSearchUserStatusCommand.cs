/*
 * Logs a failed user search status and does nothing else.
 */
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using UtilsLib.Logic;

namespace rot.command.Network.receive {

	public class OnSearchUserStatusCommand : Command
	{
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
        }
    }
}
