/*
 * Logs the status of a failed read hero book request; no popup or state change follows.
 */
using drataTo.Utils.Core.Context;

namespace rot.command.Network.receive
{
    public class OnReadHeroBookStatusCommand : strange.extensions.command.impl.Command
    {
		[Inject]
		public RecNotifyApiStatus status { get; set; }

        public OnReadHeroBookStatusCommand()
        {
        }

        public override void Execute()
        {
			GameLog.NetworkApiStatusLog (status);
        }

    }
}
