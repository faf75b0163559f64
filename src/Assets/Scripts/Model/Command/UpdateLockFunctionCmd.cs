/*
 * Turns a hero lock request into a send message. The parameter's isLock flag picks the lock or
 * unlock signal of LockFunctionSignalManager, and that signal is dispatched with a message
 * carrying the collect id. SendLockHeroParameter is the plain pair of values the command receives
 * by injection.
 */
using strange.extensions.command.impl;
using drataTo.Utils.Core;

namespace rot.main.lockFunction
{
    public class ClientSendLockHeroCmd : Command
    {
        [Inject]
        public SendLockHeroParameter parameter { get; set; }

        public override void Execute()
        {
            if (parameter.isLock)
            {
                Service.Get<LockFunctionSignalManager>().sendLockHeroSignal.Dispatch(new rot.net.model.send.SendLockHero(parameter.collectId));
            }
            else
            {
                Service.Get<LockFunctionSignalManager>().sendUnlockHeroSignal.Dispatch(new rot.net.model.send.SendUnlockHero(parameter.collectId));
            }
        }
    }

    public class SendLockHeroParameter
    {
        public int collectId;
        public bool isLock;
        public SendLockHeroParameter(int collectId, bool isLock)
        {
            this.collectId = collectId;
            this.isLock = isLock;
        }
    }
}
