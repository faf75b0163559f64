/*
 * Receives the status for a PvP end request; Execute is empty, so state and UI stay as they were.
 */
using UnityEngine;
using drataTo.Utils.Core.Context;
using rot.main.signals;
using rot.net;

namespace rot.command.Network.receive
{
    public class OnPvpEndStatusCommand : strange.extensions.command.impl.Command
    {
		[Inject]
		public RecNotifyApiStatus status { get; set; }

        public OnPvpEndStatusCommand()
        {
        }

        public override void Execute()
        {
            
        }
    }
}
