/*
 * Status command for a failed hero rank-up; it takes the injected status and its Execute body is
 * empty.
 */
using rot.main.datamanager;

namespace rot.command.Network.receive
{
    public class OnHeroRankUpStatusCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
        }
    }
}
