/*
 * Handles the server's reply to a guild notice write. It logs the packet, reads the notice text
 * and stores it on the user's joined guild, then dispatches the notice change signal.
 */
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using rot.main.guild;
using drataTo.Utils.Core;

namespace rot.command.Network.receive
{
    public class OnWriteGuildNoticeCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnChangeGuildNoticeSignal onChangeGuildNoticeSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("write guild notice", obj);

            int id = obj.GetInt("guildId");
            string notice = obj.GetUtfString("notice");
            Service.Get<UserData>().userGuildData.joinedGuild.notice = notice;
            // The signal is dispatched after the store, so listeners see the new notice.
            onChangeGuildNoticeSignal.Dispatch();
        }
    }
}
