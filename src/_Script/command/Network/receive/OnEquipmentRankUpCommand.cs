using rot.main.signals;
using Sfs2X.Entities.Data;
using rot.main.datamanager;
using rot.dataManager;
using drataTo.Utils.Core;
using rot.config;
using rot.net;

namespace rot.command.Network.receive
{
    public class OnEquipmentRankUpCommand:strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public UpdateEnhanceViewSignal updateEnhanceViewSignal { get; set; }

        public override void Execute()
        {


        }
    }
}
