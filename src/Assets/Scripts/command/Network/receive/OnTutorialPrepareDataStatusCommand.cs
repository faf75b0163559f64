/*
 * Handles the failure status of the tutorial preparation request by only writing the status to the
 * API log.
 */
namespace rot.command.Network.receive
{
    using drataTo.Utils.Core;

    public class OnTutorialPrepareDataStatusCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
        }
    }
}
