/*
 * Receives the status for a public message request; Execute changes no state and shows nothing.
 */
using UnityEngine;
using drataTo.Utils.Core.Context;

namespace rot.command.Network.receive
{
    public class OnPublicMessageStatusCommand : strange.extensions.command.impl.Command
    {
		[Inject]
		public RecNotifyApiStatus status { get; set; }

        public OnPublicMessageStatusCommand()
        {
        }

        public override void Execute()
        {
        }       
    }
}
