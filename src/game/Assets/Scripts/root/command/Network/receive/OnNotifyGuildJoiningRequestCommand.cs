/*
 * Handles the server's answer to this user's guild joining request. On Accepted it builds the
 * joined Guild from the packet, dispatches both join signals with it and removes the request. It
 * then tells the user by popup on the main screen, or by action log anywhere else. Any other
 * status only removes the request.
 */
using Sfs2X.Entities.Data;
using rot.net.model;
using rot.main.signals;
using drataTo.Utils.Core;
using rot.main.guild;
using Assets.Scripts.net.model.userdata;
using rot.main.datamanager;

namespace rot.command.Network.receive
{
    public class OnNotifyGuildJoiningRequestCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public UpdateGuildSuggestionSignal updateGuildSuggestionSignal { get; set; }

        [Inject]
        public OnSendGuildJoiningRequestResponseSignal onSendGuildJoiningRequestResponseSignal { get; set; }

        [Inject]
        public UpdateGuildJoiningRequestSignal updateGuildJoiningRequestSignal { get; set; }

        [Inject]
        public UpdateUserGuildJoinedSignal updateUserGuildJoinedSignal { get; set; }

        [Inject]
        public OnUpdateUserGuildJoinedSignal onUpdateUserGuildJoinedSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("notify guild joining request", obj);

			GuildJoiningRequest responseData = new GuildJoiningRequest(obj.GetSFSObject("response"));

			// Only the Accepted status builds a guild. Every other status falls through to the
			// else branch.
			if (responseData.status == RequestStatus.Accepted) {
				Assets.Scripts.net.model.userdata.Guild joinedGuildData = new Assets.Scripts.net.model.userdata.Guild(obj.GetSFSObject("joinedGuild"));

				// Both signals receive the same Guild instance, and they are dispatched before the
				// request is removed.
				updateUserGuildJoinedSignal.Dispatch(joinedGuildData);
				onUpdateUserGuildJoinedSignal.Dispatch(joinedGuildData);

				Service.Get<UserData>().userGuildData.RemoveRequest(responseData.requestId);
				if (GuildUtils.IsInMainScreen()) {
					// The popup shows the joined guild's name in the join template and has no OK
					// callback.
					Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(string.Format(LocalizationText.JOIN_GUILD_ACTION_LOG, joinedGuildData.name),
						LocalizationText.OK, null, ErrorPopupPriority.DEFAULT));
				} else {
					// Off the main screen the user is told through a stored join action log
					// instead of a popup.
					Service.Get<UserData>().userGuildData.AddNewLog(new JoinGuildActionLog(), true);
				}
			} else {
				Service.Get<UserData>().userGuildData.RemoveRequest(responseData.requestId);
			}
        }
    }
}
