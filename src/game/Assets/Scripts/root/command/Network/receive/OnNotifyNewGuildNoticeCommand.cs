/*
 * Replaces the joined guild's notice with the text from the packet, then dispatches the change
 * signal so listeners read the new notice.
 */
using Sfs2X.Entities.Data;
using rot.net.model;
using drataTo.Utils.Core;
using rot.main.guild;

namespace rot.command.Network.receive
{
    public class OnNotifyNewGuildNoticeCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnChangeGuildNoticeSignal onChangeGuildNoticeSignal { get; set; }

        public override void Execute()
        {
			GameLog.NetworkPacketLog("notify new guild notice", obj);

            int guildId = obj.GetInt("guildId");
            string notice = obj.GetUtfString("notice");

			Service.Get<UserData>().userGuildData.joinedGuild.notice = notice;

			onChangeGuildNoticeSignal.Dispatch ();
        }
    }
}
