/*
 * Handles a successful guild joining request. The reply's request object is mapped through JSON
 * onto GuildJoiningRequest, logged and added to the user's guild data. It is then sent to the
 * joining-request listeners.
 */
using drataTo.Utils.Core;
using rot.main.guild;
using Sfs2X.Entities.Data;

namespace rot.command.Network.receive
{
    public class OnGuildSendJoiningRequestCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnSendGuildJoiningRequestResponseSignal onSendGuildJoiningRequestResponseSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("guild send joining request", obj);
            ISFSObject requestData = obj.GetSFSObject("request");
            Assets.Scripts.net.model.userdata.GuildJoiningRequest request
                = LitJson2.JsonMapper.ToObject<Assets.Scripts.net.model.userdata.GuildJoiningRequest>(ISFSObjectSerializer.ToJson(requestData));
            GameLog.Log("guild send joining request " + LitJson2.JsonMapper.ToJson(request));

            // Stored before the dispatch, so listeners that read userGuildData already find the
            // new request.
            Service.Get<UserData>().userGuildData.AddRequest(request);
            onSendGuildJoiningRequestResponseSignal.Dispatch(request);
        }
    }
}
