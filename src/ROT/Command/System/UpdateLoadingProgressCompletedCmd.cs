/*
 * Dispatches the shared SignalManager's load-level-completed signal and does nothing else.
 */
using strange.extensions.command.impl;
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.command
{
    public class UpdateLoadingProgressCompletedCmd : Command
    {
        public override void Execute()
        {
            Service.Get<SignalManager>().loadLevelCompletedSignal.Dispatch();
        }
    }
}
