/*
 * Builds MinimalGuild entries from the reply's guilds array and sends the array to the guild
 * suggestion listeners.
 */
using rot.main.guild;
using Sfs2X.Entities.Data;

namespace rot.command.Network.receive
{
    public class OnGuildSuggestCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public UpdateGuildSuggestionSignal updateGuildSuggestionSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("guild suggest", obj);
            ISFSArray guildsList = obj.GetSFSArray("guilds");
            Assets.Scripts.net.model.userdata.MinimalGuild[] guilds = new Assets.Scripts.net.model.userdata.MinimalGuild[guildsList.Count];
            // The loop bound is the source count, which equals the array length, so every entry is
            // converted; an empty list sends an empty array.
            for (int i = 0; i < guildsList.Count; ++i)
            {
                guilds[i] = new Assets.Scripts.net.model.userdata.MinimalGuild(guildsList.GetSFSObject(i));
            }
            updateGuildSuggestionSignal.Dispatch(guilds);
        }
    }
}
