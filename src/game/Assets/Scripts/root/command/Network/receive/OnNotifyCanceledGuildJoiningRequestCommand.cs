/*
 * Removes a canceled joining request, found by canceledRequestId, from the joined guild and
 * announces the removal with the same id.
 */
using Sfs2X.Entities.Data;
using rot.net.model;
using drataTo.Utils.Core;
using rot.main.guild;

namespace rot.command.Network.receive
{
    public class OnNotifyCanceledGuildJoiningRequestCommand : strange.extensions.command.impl.Command
    {
        [Inject]
		public ISFSObject obj { get; set; }

		[Inject]
		public GmOnNotifyCanceledGuildJoiningRequestSignal gmOnNotifyCanceledGuildJoiningRequestSignal { get; set; }

        public override void Execute()
        {
			GameLog.NetworkPacketLog("[raw]notify canceled guild joining request", obj);

            string canceledRequestId = obj.GetUtfString("canceledRequestId");
            Service.Get<UserData>().userGuildData.joinedGuild.RemoveRequest(canceledRequestId);

            // This fires after the removal and carries the id, so listeners can drop the matching
            // entry without searching again.
            gmOnNotifyCanceledGuildJoiningRequestSignal.Dispatch(canceledRequestId);
        }
    }
}
