/*
 * Applies an edit-guild-info answer. The raw packet is logged and parsed into RecEditGuildInfo,
 * and its values are copied onto the player's joined guild in UserData. gmOnEditGuildInfoSignal is
 * dispatched only after that, so its listeners read the already-updated guild.
 */
using rot.main.guild;
using rot.net.model.receive;
using rot.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.Interface;
using rot.net.model;
using rot.main.signals;
using Sfs2X.Entities.Data;
using rot.config;
using rot.utils;

namespace rot.command.Network.receive
{
    public class OnEditGuildInfoCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }
        [Inject]
        public GmOnEditGuildInfoSignal gmOnEditGuildInfoSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("edit guild info", obj);
            RecEditGuildInfo data = new RecEditGuildInfo(obj);

            Service.Get<UserData>().userGuildData.joinedGuild.levelRequirement = data.levelRequirement;
            Service.Get<UserData>().userGuildData.joinedGuild.privacy = data.privacy;
            Service.Get<UserData>().userGuildData.joinedGuild.icon = data.icon;
            Service.Get<UserData>().userGuildData.joinedGuild.slogan = data.slogan;
            Service.Get<UserData>().userGuildData.joinedGuild.iconColor = data.iconColor;

            // Dispatched after all five fields are written, so handlers never see a guild that is
            // only partly updated.
            gmOnEditGuildInfoSignal.Dispatch();

        }
    }
}
