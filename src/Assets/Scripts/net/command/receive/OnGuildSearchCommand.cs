/*
 * Parses a guild search reply into RecGuildSearch and passes its result to the suggestion signal,
 * which OnGuildSuggestCommand also uses.
 */
using rot.main.guild;
using rot.net.model.receive;
using Sfs2X.Entities.Data;

namespace rot.command.Network.receive
{
    public class OnGuildSearchCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public UpdateGuildSuggestionSignal updateGuildSuggestionSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("guild search", obj);
            RecGuildSearch content = new RecGuildSearch(obj);
            updateGuildSuggestionSignal.Dispatch(content.result);
        }
    }
}
