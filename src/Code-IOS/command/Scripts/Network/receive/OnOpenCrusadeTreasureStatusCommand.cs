/*
 * Receives the injected status for the crusade treasure request; Execute leaves all state and UI
 * unchanged.
 */
using drataTo.Utils.Core.Context;

namespace rot.command.Network.receive
{
    public class OnOpenCrusadeTreasureStatusCommand : strange.extensions.command.impl.Command
    {
		[Inject]
		public RecNotifyApiStatus status { get; set; }

        public OnOpenCrusadeTreasureStatusCommand()
        {
        }

        public override void Execute()
        {
        }
    }
}
