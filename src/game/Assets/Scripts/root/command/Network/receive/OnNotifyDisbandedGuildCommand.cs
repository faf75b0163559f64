/*
 * Handles the user's guild being disbanded. It drops the joined guild and sets guildId to -1
 * before telling the user anything. On the main screen or in the guild scene it shows a disband
 * popup; anywhere else it queues a disband action log instead.
 */
using Sfs2X.Entities.Data;
using rot.net.model;
using drataTo.Utils.Core;
using rot.main.guild;
using Assets.Scripts.net.model.userdata;
using rot.main.datamanager;

namespace rot.command.Network.receive
{
    public class OnNotifyDisbandedGuildCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("notify disbanded guild", obj);

            int guildId = obj.GetInt("guildId");

			// Guild state is cleared first, so it is already empty by the time the popup or log
			// appears.
			Service.Get<UserData>().userGuildData.joinedGuild = null;
			Service.Get<UserData>().userGuildData.guildId = - 1;

			if (GuildUtils.IsInMainScreen() || GuildUtils.IsInGuildScene()) {
            	ErrorPopupParameter errorPopupParameter = new ErrorPopupParameter(LocalizationText.GUILD_DISBAND_ACTION_LOG,
				                                      LocalizationText.OK, new EventDelegate (() => {
					// The scene is checked when OK is pressed, not when the popup opens. Only a
					// user still in the guild scene at that point is sent back to the main scene.
					if (GuildUtils.IsInGuildScene()) {
						Service.Get<SignalManager>().loadMainSceneSignal.Dispatch();
					}
				}), ErrorPopupPriority.GUILD_DISBAND);
				Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(errorPopupParameter);
			} else {
				Service.Get<UserData>().userGuildData.AddNewLog(new DisbandGuildActionLog(), true);
			}
        }
    }
}
