/*
 * Applies a guild member kick reported by the server to the locally stored joined guild. A kick
 * action log with the kicked member's display name and the current time in seconds is appended,
 * and the member is removed by id. The id is dispatched afterwards, so listeners act once the
 * local data already reflects the removal. A failed kick shows the status code's localized text.
 */
using core.drataTo.GameData;
using core.drataTo.Network;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using rot.main.guild;
using rot.main.datamanager;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.signals;

namespace rot.command.Network.receive
{
    public class OnKickGuildMemberCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public GmOnNotifyKickedGuildMemberSignal gmOnNotifyKickedGuildMemberSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("kick guild member", obj);
            int guildId = obj.GetInt("guildId");
            string kickedMemberId = obj.GetUtfString("kickedMemberId");
            string kickedMemberDisplayName = obj.GetUtfString("kickedMemberDisplayName");
			BaseActionLog kickActionlog = new KickActionLog();
			kickActionlog.action = Action.Kick;
            kickActionlog.subjectExtras = kickedMemberDisplayName;
            kickActionlog.time = RotTime.GetCurrentTimeInSeconds().ToString();
            Service.Get<UserData>().userGuildData.joinedGuild.AddLog(kickActionlog);
            
            // Removal uses the member id, while the log entry above uses the display name.
            Service.Get<UserData>().userGuildData.joinedGuild.RemoveMember(kickedMemberId);
            gmOnNotifyKickedGuildMemberSignal.Dispatch(kickedMemberId);
        }
    }

    public class OnKickGuildMemberStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
            drataTo.Utils.Core.Service.Get<rot.main.datamanager.SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK));
        }
    }
}
