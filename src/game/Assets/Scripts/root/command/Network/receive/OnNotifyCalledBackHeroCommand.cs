/*
 * Removes the hero paper named by the packet's paperId from the joined guild, then refreshes both
 * the inn rent and borrow views. It is the reverse of the hero-available command, which adds a
 * paper.
 */
using Sfs2X.Entities.Data;
using rot.net.model;
using drataTo.Utils.Core;
using rot.main.guild;

namespace rot.command.Network.receive
{
    public class OnNotifyCalledBackHeroCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnRefreshGuildInnRentSignal refreshRentSignal { get; set; }

        [Inject]
        public OnRefreshGuildInnBorrowSignal refreshBorrowSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw]notify called back hero", obj);

            string paperId = obj.GetUtfString("paperId");
            Service.Get<UserData>().userGuildData.joinedGuild.RemoveHeroPaper(paperId);
            
            // Both signals fire after the removal, so listeners read a paper list that no longer
            // holds this paper.
            refreshRentSignal.Dispatch();
            refreshBorrowSignal.Dispatch();
        }
    }
}
