/*
 * Adds an incoming request to join the user's guild. The nested requestWithFullRequesterData
 * object is mapped through JSON into a request that carries the requester's data, then appended to
 * the joined guild's requests. No signal is dispatched here.
 */
using Sfs2X.Entities.Data;
using rot.net.model;
using Assets.Scripts.net.model.userdata;
using LitJson2;
using drataTo.Utils.Core;

namespace rot.command.Network.receive
{
    public class OnNotifyNewGuildJoiningRequestCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
			GameLog.NetworkPacketLog("[raw]notify new guild joining request", obj);

			ISFSObject joiningRequestWithFullRequesterDataSFSObject = obj.GetSFSObject("requestWithFullRequesterData");
			GuildJoiningRequestWithUserData joiningRequestWithFullRequesterData = JsonMapper.ToObject<GuildJoiningRequestWithUserData>(ISFSObjectSerializer.ToJson(joiningRequestWithFullRequesterDataSFSObject));

			Service.Get<UserData>().userGuildData.joinedGuild.AddRequest(joiningRequestWithFullRequesterData);
        }
    }
}
