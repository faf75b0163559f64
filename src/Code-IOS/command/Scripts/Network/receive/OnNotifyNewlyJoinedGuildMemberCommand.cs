/*
 * Replaces the cached joined guild with a new Guild built from the packet's joinedGuild object,
 * and logs both the raw packet and the built guild.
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
using Assets.Scripts.net.model.userdata;

namespace rot.command.Network.receive
{
    public class OnNotifyNewlyJoinedGuildMemberCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public OnNotifyNewlyJoinedGuildMemberCommand()
        {
        }

        public override void Execute()
        {
			GameLog.NetworkPacketLog("[raw] notify newly joined guild member", obj);

			Guild joinedGuild = new Guild(obj.GetSFSObject("joinedGuild"));
			GameLog.Log ("[serialized] notify newly joined guild member", joinedGuild);

			// The whole guild object is swapped rather than merged, so any reference that still
			// points to the old object keeps the old values. No signal is raised here.
			Service.Get<UserData> ().userGuildData.joinedGuild = joinedGuild;

        }

    }
}
