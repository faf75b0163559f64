/*
 * Handles a guild join confirmed by the server. The "joinedGuild" sub-object is turned into a
 * Guild model and dispatched on two signals. A popup with the guild name is then shown and the
 * join is tracked for analytics. A failed join shows the status code's localized text with a Close
 * button.
 */
using core.drataTo.GameData;
using core.drataTo.Network;
using Assets.Scripts.net.model.userdata;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using rot.main.guild;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net;
using rot.net.analytics;

namespace rot.command.Network.receive
{
    public class OnJoinGuildCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public UpdateUserGuildJoinedSignal updateUserGuildJoinedSignal { get; set; }

        [Inject]
        public OnUpdateUserGuildJoinedSignal onUpdateUserGuildJoinedSignal { get; set; }

        [Inject]
        public AnalyticsWrapper aw { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("join guild", obj);
            Assets.Scripts.net.model.userdata.Guild joinedGuild = new Assets.Scripts.net.model.userdata.Guild(obj.GetSFSObject("joinedGuild"));
            // Both signals receive the same Guild instance.
            updateUserGuildJoinedSignal.Dispatch(joinedGuild);
            onUpdateUserGuildJoinedSignal.Dispatch(joinedGuild);
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(string.Format(LocalizationText.JOIN_GUILD_ACTION_LOG, joinedGuild.name), LocalizationText.OK));
            aw.trackGuildJoin();
        }
    }

    public class OnJoinGuildStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.CLOSE));
        }
    }
}
