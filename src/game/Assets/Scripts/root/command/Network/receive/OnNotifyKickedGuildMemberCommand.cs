/*
 * Handles a member being kicked from the joined guild, and removes that member first. If the
 * member is the current user, the guild is dropped and the user is told. In the guild scene that
 * means a popup that returns to the main scene, on the main screen a plain popup, and elsewhere a
 * kick log. For any other member a kick entry is added to the guild log and the kick signal is
 * dispatched.
 */
using Sfs2X.Entities.Data;
using rot.net.model;
using drataTo.Utils.Core;
using rot.main.guild;
using rot.main.datamanager;
using Assets.Scripts.net.model.userdata;

namespace rot.command.Network.receive
{
    public class OnNotifyKickedGuildMemberCommand : strange.extensions.command.impl.Command
    {
        [Inject]
		public ISFSObject obj { get; set; }

		[Inject]
		public MemberOnNotifyKickedGuildMemberSignal memberOnNotifyKickedGuildMemberSignal { get; set; }

        public override void Execute()
        {
			GameLog.NetworkPacketLog("notify kick guild member", obj);

            int guildId = obj.GetInt("guildId");
            string kickedMemberId = obj.GetUtfString("kickedMemberId");
            string kickedMemberDisplayName = obj.GetUtfString("kickedMemberDisplayName");

			Service.Get<UserData>().userGuildData.joinedGuild.RemoveMember(kickedMemberId);
			if (kickedMemberId == Service.Get<UserData>().userId) {
				// The message is built before joinedGuild is set to null, because it needs the
				// guild's name.
				string kickoutMessage = string.Format(LocalizationText.GUILD_KICK_OUT_ACTION_LOG, Service.Get<UserData>().userGuildData.joinedGuild.name);
				Service.Get<UserData>().userGuildData.joinedGuild = null;
				// Only the guild-scene popup sends the user back to the main scene when OK is
				// pressed.
				if (GuildUtils.IsInGuildScene()) {
					EventDelegate eventDelegate = new EventDelegate(() => {
						Service.Get<SignalManager>().loadMainSceneSignal.Dispatch();
					});
					Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(kickoutMessage, LocalizationText.OK, eventDelegate, ErrorPopupPriority.GUILD_KICK));
				} else if (GuildUtils.IsInMainScreen()) {
					Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(kickoutMessage, LocalizationText.OK, null, ErrorPopupPriority.GUILD_KICK));
				} else {
					Service.Get<UserData>().userGuildData.AddNewLog(new KickActionLog(), true);
				}
			} else {
				// The display name comes from the packet rather than from the member list, because
				// the member was already removed at the top of Execute.
				BaseActionLog log = new KickActionLog();
				log.action = Action.Kick;
				log.subjectExtras = kickedMemberDisplayName;
				// The log time is the client's current time in seconds, stored as a string.
				log.time = RotTime.GetCurrentTimeInSeconds().ToString();
				Service.Get<UserData>().userGuildData.joinedGuild.AddLog(log);
				Service.Get<UserData>().userGuildData.joinedGuild.RemoveMember(kickedMemberId);
				memberOnNotifyKickedGuildMemberSignal.Dispatch();
			}
        }
    }
}
