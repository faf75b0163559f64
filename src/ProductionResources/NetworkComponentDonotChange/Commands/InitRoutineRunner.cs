/*
 * Declares a command with an injected IRoutineRunner and an empty Execute, so running it does
 * nothing beyond the injection itself.
 */
using strange.extensions.command.impl;
using UnityEngine;
using rot.utils;
using rot;
using drataTo.Utils;

namespace rot.command
{
    class InitRoutineRunnerCmd : Command
    {
        public InitRoutineRunnerCmd ()
        {
        }

        [Inject]
        public IRoutineRunner runner {
            get;
            set;
        }


        public override void Execute ()
        {
        }
    }
}
