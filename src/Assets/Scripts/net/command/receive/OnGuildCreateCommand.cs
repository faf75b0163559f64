/*
 * Applies a successful guild creation. It reads the new gold total and the created guild, then
 * syncs gold with the CREATE_GUILD reason. It marks the user as joined to that guild, notifies the
 * create flow and shows a success popup naming the guild. Finally it records the creation in
 * analytics.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.guild;
using rot.net;
using Sfs2X.Entities.Data;

namespace rot.command.Network.receive
{
    public class OnGuildCreateCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnGuildCreateResponseSignal onGuildCreateResponseSignal { get; set; }

        [Inject]
        public UpdateUserGuildJoinedSignal updateUserGuildJoinedSignal { get; set; }

        [Inject]
        public AnalyticsWrapper aw { get; set; }

        public override void Execute()
        {
            long currentGold = obj.GetLong("currentGold");
            Assets.Scripts.net.model.userdata.Guild guild = new Assets.Scripts.net.model.userdata.Guild(obj.GetSFSObject("guild"));

            GameLog.Log("current gold " + currentGold);
            GameLog.Log("guild", guild);

            Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)currentGold, Reasons.CREATE_GUILD));
            // The joined-guild update is sent before the create response.
            updateUserGuildJoinedSignal.Dispatch(guild);
            onGuildCreateResponseSignal.Dispatch(guild);
            // NOTIFY_CREATE_GUILD_SUCCESS is used as a format string whose placeholder takes the
            // guild's name.
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(
                string.Format(LocalizationText.NOTIFY_CREATE_GUILD_SUCCESS, guild.name), LocalizationText.OK));

            aw.trackGuildCreate();
        }
    }
}
