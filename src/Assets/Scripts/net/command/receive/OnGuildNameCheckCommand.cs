/*
 * Turns the reply's existed flag into a GuildNameCheckStatus for onGuildNameCheckResponse: true
 * sends EXISTED, false sends CAN_BE_USE.
 */
using rot.main.guild;
using Sfs2X.Entities.Data;

namespace rot.command.Network.receive
{
    public class OnGuildNameCheckCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnGuildNameCheckResponse onGuildNameCheckResponse { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("guild name check", obj);
            bool existed = obj.GetBool("existed");
            onGuildNameCheckResponse.Dispatch(existed ? GuildNameCheckStatus.EXISTED : GuildNameCheckStatus.CAN_BE_USE);
        }
    }
}
