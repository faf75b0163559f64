using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.gamestate;
using strange.extensions.command.impl;

namespace rot.command {
    // The team battle's scene is set up: the game is in battle, and the screens waiting on the scene are told.
    public class FinishInitPvpSceneCmd : Command
    {
        [Inject]
        public GameStateMachine gameStateMachine { set; get; }

        public override void Execute()
        {
            gameStateMachine.SetState(gameStateMachine.battleArenaState);
            Service.Get<SignalManager>().changeBattleSceneFinishSignal.Dispatch();
        }
    }
}
