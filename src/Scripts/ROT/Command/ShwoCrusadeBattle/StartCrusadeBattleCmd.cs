/*
 * Forwards the injected PvP start parameter to the startPvpRequestCallback signal, so a crusade
 * battle starts through the same callback that PvP uses.
 */
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.parameter;
using strange.extensions.command.impl;

namespace rot.command {
    public class StartCrusadeBattleCmd : Command
    {
        public StartCrusadeBattleCmd()
        { 
        }

        [Inject]
        public StartPvPParameter parameter {get; set;}

        public override void Execute()
        {
            Service.Get<SignalManager>().startPvpRequestCallback.Dispatch(parameter);
        }
    }
}
