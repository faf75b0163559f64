/*
 * Logs the slot machine period packet received from the server.
 */
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UtilsLib.Logic;

namespace rot.command.Network.receive {

	public class OnSlotMachinePeriodCommand : Command
	{
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("slotmachine period", obj);
            int period = obj.GetInt("period");
        }
	}
}
