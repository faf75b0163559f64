/*
 * Records a member leaving. It builds a Leave log entry with the member's display name and the
 * current time, removes the member, then adds the log entry to the joined guild.
 */
using Sfs2X.Entities.Data;
using rot.net.model;
using drataTo.Utils.Core;
using Assets.Scripts.net.model.userdata;

namespace rot.command.Network.receive
{
    public class OnNotifyLeftGuildMemberCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
			GameLog.NetworkPacketLog("[raw]notify left guild member", obj);

			string leftMemberUserId = obj.GetUtfString("leftMemberUserId");
			BaseActionLog log = new BaseActionLog();
			log.action = Action.Leave;
			// The name is read here, before RemoveMember below, while the member is still in the
			// list.
			log.subjectExtras = Service.Get<UserData>().userGuildData.joinedGuild.GetMemberData(leftMemberUserId).displayName;
			log.time = RotTime.GetCurrentTimeInSeconds().ToString();
			Service.Get<UserData>().userGuildData.joinedGuild.RemoveMember(leftMemberUserId);
			Service.Get<UserData>().userGuildData.joinedGuild.AddLog(log);
        }
    }
}
