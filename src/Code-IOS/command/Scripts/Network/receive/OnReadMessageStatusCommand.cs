/*
 * Handles a failed mail read. The status is logged, and the text localized from the status code
 * goes to the read message fail signal rather than to a popup.
 */
using drataTo.Utils.Core.Context;
using rot.main.signals;

namespace rot.command.Network.receive
{
    public class OnReadMessageStatusCommand : strange.extensions.command.impl.Command
    {
		[Inject]
		public RecNotifyApiStatus status { get; set; }
		[Inject]
		public OnReadMessageFailSignal failSignal { get; set; }
		[Inject]
		public ShowErrorPopupSignal errorSignal { get; set; }

        public OnReadMessageStatusCommand()
        {
        }

        public override void Execute()
        {
			GameLog.NetworkApiStatusLog (status);
			failSignal.Dispatch(Localization.Get(status.statusCode+""));
        }
    }
}
