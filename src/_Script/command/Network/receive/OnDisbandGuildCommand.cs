using Sfs2X.Entities.Data;
using drataTo.Utils.Core;
using rot.main.guild;
using rot.main.datamanager;

namespace rot.command.Network.receive
{
	// The guild master's own disband went through: the user is out of the guild, and leaves the guild scenes.
	public class OnDisbandGuildCommand : strange.extensions.command.impl.Command
	{
		[Inject]
		public ISFSObject obj { get; set; }

		public override void Execute()
		{
			GameLog.NetworkPacketLog("disband guild", obj);

			Service.Get<UserData>().userGuildData.joinedGuild = null;
			Service.Get<UserData>().userGuildData.guildId = -1;

			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(LocalizationText.GUILD_MASTER_DISBAND_RESPOND), LocalizationText.OK, new EventDelegate(() => {
				if (GuildUtils.IsInGuildScene()) {
					Service.Get<SignalManager>().loadMainSceneSignal.Dispatch();
				}
			}), ErrorPopupPriority.DEFAULT));
		}
	}
}
