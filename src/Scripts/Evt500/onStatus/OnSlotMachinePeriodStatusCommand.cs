/*
 * Logs a slot machine period status and does nothing else.
 */
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using UtilsLib.Logic;

namespace rot.command.Network.receive {

	public class OnSlotMachinePeriodStatusCommand : Command
	{
        [Inject]
        public RecNotifyApiStatus Status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(Status);
        }
	}
}
