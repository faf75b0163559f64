/*
 * Calls Initialization on the four injected signal managers: the main SignalManager first, then
 * the release-new-hero, HopscotchX and lock-function managers.
 */
using strange.extensions.command.impl;
using rot.main.datamanager;
using rot.main.lockFunction;
using rot.main.hopscotchX;
using rot.main.releaseNewHero;

namespace rot.command
{
    public class InitSignalManagerCmd : Command
    {
        public InitSignalManagerCmd()
        {
        }

        [Inject]
        public SignalManager signalManager { get; set; }

        [Inject]
        public ReleaseNewHeroSignalManager releaseNewHeroSignalManager { get; set; }

        [Inject]
        public HopscotchXSignalManager hopscotchXSignalManager { get; set; }

        [Inject]
        public LockFunctionSignalManager lockFunctionSignalManager { get; set; }
        public override void Execute()
        {
            // Other commands dispatch through Service.Get<SignalManager>(), such as
            // finishSetupMainContext and addBossIDSignal.
            signalManager.Initialization();
            releaseNewHeroSignalManager.Initialization();
            hopscotchXSignalManager.Initialization();
            lockFunctionSignalManager.Initialization();
        }
    }
}
