/*
 * Applies a server notice that the joined guild's settings changed. The raw packet is logged and
 * parsed into a RecEditGuildInfo. Its level requirement, privacy, icon, slogan and icon color are
 * then copied one by one onto the cached joined guild, and listeners are signalled.
 */
using UnityEngine;

using drataTo.Utils.Core;
using drataTo.Utils.Core.Context;
using Sfs2X.Entities.Data;
using Assets.Scripts.Common.Utils;
using rot.main.dungeonmanager.gamerule;
using rot.utils;
using rot.config;
using rot.net.model.receive;
using rot.main.guild;

namespace rot.command.Network.receive
{
    public class OnNotifyNewlyEditedGuildInfoCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

		[Inject]
		public GmOnEditGuildInfoSignal gmOnEditGuildInfoSignal {get;set;}

		public OnNotifyNewlyEditedGuildInfoCommand()
        {
        }

        public override void Execute()
        {
			GameLog.NetworkPacketLog ("notify newly edit guild info", obj);
			RecEditGuildInfo data = new RecEditGuildInfo (obj);

			Service.Get<UserData>().userGuildData.joinedGuild.levelRequirement=data.levelRequirement;
			Service.Get<UserData>().userGuildData.joinedGuild.privacy=data.privacy;
			Service.Get<UserData>().userGuildData.joinedGuild.icon=data.icon;
			Service.Get<UserData>().userGuildData.joinedGuild.slogan=data.slogan;
			Service.Get<UserData>().userGuildData.joinedGuild.iconColor=data.iconColor;

			// The dispatch comes after all five writes, so views that read the guild on this
			// signal see every new value together.
			gmOnEditGuildInfoSignal.Dispatch ();
		}



    }
}
