/*
 * Adds the hero paper built from the nested paper object to the joined guild, then refreshes the
 * inn rent and borrow views. The called-back-hero command removes papers by id.
 */
using Sfs2X.Entities.Data;
using rot.net.model;
using drataTo.Utils.Core;
using rot.main.guild;
using Assets.Scripts.net.model.userdata;

namespace rot.command.Network.receive
{
    public class OnNotifyHeroAvailableForHireCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnRefreshGuildInnRentSignal refreshRentSignal { get; set; }

        [Inject]
        public OnRefreshGuildInnBorrowSignal refreshBorrowSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw]notify hero available for hire", obj);

            // The nested paper object is turned into a HeroPaper and logged in serialized form
            // before it is stored.
            HeroPaper paper = new HeroPaper(obj.GetSFSObject("paper"));
            GameLog.Log("[serialized]notify hero available for hire", paper);

            Service.Get<UserData>().userGuildData.joinedGuild.AddHeroPaper(paper);

            refreshRentSignal.Dispatch();
            refreshBorrowSignal.Dispatch();
        }
    }
}
