/*
 * Applies a guild world reset: the joined guild takes the guild coin balance and the new World
 * from the reply, then the guild map is told to redraw.
 */
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.guild;

namespace rot.command.Network.receive
{
    public class OnResetScenarioGuildWorldCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public RefreshGuildMapSignal refreshSignal { get; set; }

        public override void Execute()
        {            
            GameLog.NetworkPacketLog("[raw] reset scenario guild world", obj);            
            int guildId = obj.GetInt("guildId");     
			long currentGuildCoin = obj.GetLong("currentGuildCoin");
            World newWolrd = new World(obj.GetSFSObject("newWorld"));
            GameLog.Log("new world ", newWolrd);

            // The joined guild must already be set, since gc and SetWorld are applied to it
            // directly; the map refresh comes only after both are stored.
            Guild joinedGuild = Service.Get<UserData>().userGuildData.joinedGuild;
            joinedGuild.gc = currentGuildCoin;
            joinedGuild.SetWorld(newWolrd);
            refreshSignal.Dispatch();
        }
    }
}
