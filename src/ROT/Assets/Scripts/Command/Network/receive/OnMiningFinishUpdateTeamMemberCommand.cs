/*
 * Handles the server's confirmation of a change to a mine's team. It signals that mine output
 * should refresh and hides the cave team formation popup; neither signal carries data.
 */
using Assets.Scripts.main.datamanager.staticdatamanager.user;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnMiningFinishUpdateTeamMemberCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public MineProducedUpdateSignal mineProducedUpdateSignal { get; set; }

        public override void Execute()
        {
            string sessionID = obj.GetUtfString("sessionId");
            int goldOutput = obj.GetInt("goldOutput");
            int gemOutput = obj.GetInt("gemOutput");

            mineProducedUpdateSignal.Dispatch();

            Service.Get<SignalManager>().hideCaveTeamFormationPopupSignal.Dispatch();
        }
    }
}
