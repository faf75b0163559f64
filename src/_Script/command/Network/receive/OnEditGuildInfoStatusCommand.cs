/*
 * Handles the edit-guild-info status answer by writing the injected status to the network log; no
 * popup or state change follows.
 */
using rot.main.Interface;
using rot.main.datamanager;
using rot.net.model.receive;
using drataTo.Utils.Core;

namespace rot.command.Network.receive
{
    public class OnEditGuildInfoStatusCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
        }
    }
}
