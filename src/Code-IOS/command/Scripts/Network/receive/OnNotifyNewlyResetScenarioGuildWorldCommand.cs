/*
 * Handles a reset of the guild's scenario world. It reads the guild coin total and a new World
 * from the packet, stores both on the cached joined guild, and then signals the guild map to
 * refresh.
 */
using System;
using drataTo.Utils.Core;
using drataTo.Utils.Core.Context;
using Sfs2X.Entities.Data;
using Assets.Scripts.net.model.userdata;
using rot.main.guild;

namespace rot.command.Network.receive
{
    public class OnNotifyNewlyResetScenarioGuildWorldCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

		[Inject]
		public RefreshGuildMapSignal refreshSignal {get;set;}

		public OnNotifyNewlyResetScenarioGuildWorldCommand()
        {
        }

        public override void Execute()
        {
			GameLog.NetworkPacketLog("[raw] notify newly reset scenario guild world", obj);
			int guildId = obj.GetInt ("guildId");
			Int64 currentCoin = obj.GetLong ("currentGuildCoin");
			World newWorld = new World (obj.GetSFSObject("newWorld"));
			GameLog.Log ("new world ", newWorld);

			Guild g = Service.Get<UserData> ().userGuildData.joinedGuild;
			// The packet's value is the current total, so it replaces gc rather than adding to it.
			g.gc=currentCoin;
			g.SetWorld (newWorld);
			refreshSignal.Dispatch ();
		}

    }
}
