/*
 * Adds the hero paper from the reply to the joined guild's papers and tells the guild inn rent
 * view to refresh. It logs both the raw reply and the parsed paper.
 */
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using Assets.Scripts.net.model.userdata;
using rot.net;
using rot.main.guild;

namespace rot.command.Network.receive
{
    public class OnRegisterHeroForHireCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }
        [Inject]
        public OnRefreshGuildInnRentSignal refreshRentSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw]register hero for hire", obj);
            HeroPaper paper = new HeroPaper(obj.GetSFSObject("paper"));
            Service.Get<UserData>().userGuildData.joinedGuild.AddHeroPaper(paper);
            GameLog.Log("[serialized]register hero for hire", paper);
            refreshRentSignal.Dispatch();
        }
    }
}
