using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace rot.command {
    // A fresh damage record for the team battle about to start (PvpSceneRuleSystem and the result read it).
    public class InitPvpDamageManagerCmd : Command
    {
        public override void Execute()
        {
            Service.Set<PvpDamageManager>(new PvpDamageManager());
        }
    }
}
