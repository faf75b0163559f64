/*
 * Puts the injected GameStateMachine into the state held in its mainState member when the command
 * runs.
 */
using strange.extensions.command.impl;
using UnityEngine;

using rot.main.gamestate;

namespace rot.command
{
    internal class InitStateMachineCmd : Command
    {
        public InitStateMachineCmd()
        {
        }

        #region Injections

        [Inject]
        public GameStateMachine gsm { get; set; }

        #endregion

        public override void Execute()
        {
            gsm.SetState(gsm.mainState);
        }

        public void ForceGarbageCollection()
        {
        }
    }
}
