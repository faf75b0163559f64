/*
 * Receives the end-crusade API status by injection; nothing is logged or shown for it here.
 */
using rot.main.datamanager;
using drataTo.Utils.Core;
using rot.dataManager;
using rot.net.model.receive;

namespace rot.command.Network.receive
{
    public class OnEndCrusadeStatusCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {

        }
    }
}
