/*
 * Applies a guild master change by making presentGuildMasterUserId the joined guild's master. In
 * the guild home town or on the main screen it shows a popup with the guild name; elsewhere it
 * adds a promotion action log. The success signal is dispatched in every case.
 */
using Sfs2X.Entities.Data;
using rot.net.model;
using drataTo.Utils.Core;
using rot.main.guild;
using Assets.Scripts.net.model.userdata;
using rot.main.datamanager;

namespace rot.command.Network.receive
{
    public class OnNotifyGuildMemberPromotionCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public MemberOnPromoteGuildMemberSuccessSignal memberOnPromoteGuildMemberSuccessSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("notify guild member promotion", obj);

            int guildId = obj.GetInt("guildId");
            string formerGuildMasterUserId = obj.GetUtfString("formerGuildMasterUserId");
            string presentGuildMasterUserId = obj.GetUtfString("presentGuildMasterUserId");

			// The master changes before the notice is shown, so the notice and any later listeners
			// see the new master.
			Service.Get<UserData>().userGuildData.joinedGuild.ChangeGuildMaster(presentGuildMasterUserId);

			if (GuildUtils.IsInGuildHomeTown() || GuildUtils.IsInMainScreen()) {
				Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(
				string.Format(LocalizationText.GUILD_MEMBER_PROMOTE_LOG, Service.Get<UserData>().userGuildData.joinedGuild.name), LocalizationText.CONFIRM_UPCASE, null, ErrorPopupPriority.DEFAULT));
			} else {
				Service.Get<UserData>().userGuildData.AddNewLog(new GuildMasterPromotionActionLog(), true);
			}

			// This runs after either branch, whether the user saw a popup or got a log.
			memberOnPromoteGuildMemberSuccessSignal.Dispatch();
        }
    }
}
