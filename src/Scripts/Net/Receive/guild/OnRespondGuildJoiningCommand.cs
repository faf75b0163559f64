/*
 * Applies the outcome of a guild joining request. An accepted reply carries the full guild, which
 * replaces the user's joined guild and is reported to analytics. Otherwise the request is removed
 * from the current joined guild. Either way, the request id is then dispatched so its view is
 * removed.
 */
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using Assets.Scripts.net.model.userdata;
using rot.net;
using rot.main.guild;

namespace rot.command.Network.receive
{
    public class OnRespondGuildJoiningCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }
        [Inject]
        public GmOnRemoveJoiningRequestSignal gmOnRemoveJoiningRequestSignal { get; set; }
        [Inject]
        public AnalyticsWrapper aw { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("respond guild joining", obj);
            GuildJoiningRequest respond = new GuildJoiningRequest(obj.GetSFSObject("response"));
            if (respond.status == RequestStatus.Accepted)
            {
                Guild joinedGuild = new Guild(obj.GetSFSObject("joinedGuild"));
                Service.Get<UserData>().userGuildData.joinedGuild = joinedGuild;
                aw.trackGuildJoin();
            }
            else
            {
                // This branch needs userGuildData.joinedGuild to be set already, since
                // RemoveRequest is called on it directly.
                Service.Get<UserData>().userGuildData.joinedGuild.RemoveRequest(respond.requestId);
            }

            gmOnRemoveJoiningRequestSignal.Dispatch(respond.requestId);
        }
    }
}
