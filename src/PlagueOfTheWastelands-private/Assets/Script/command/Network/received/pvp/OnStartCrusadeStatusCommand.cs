/*
 * Logs the status of a crusade start reply; nothing else happens on this path.
 */
namespace rot.command.Network.receive
{
    using drataTo.Utils;
    using strange.extensions.command.impl;

    public class OnStartCrusadeStatusCommand : Command
    {
        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(this.status);
        }

        [Inject]
        public RecNotifyApiStatus status { get; set; }
    }
}
