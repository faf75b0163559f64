/*
 * Holds five guild commands, and each forwards one injected value to its own connector method.
 * They create a guild from a SendGuildCreate payload, check a name, search by keyword, request
 * joining by guild id, and send a SendGuildSuggest payload. None of them cache anything. Only the
 * name check and the suggestion commands log before sending.
 */
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendGuildCreateCommand : Command
    {
        [Inject]
        public SendGuildCreate send { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendGuildCreateRequest(send);
        }
    }

    /// <summary>
    /// Logs the name being checked, then sends it unchanged. An empty or null name is not filtered
    /// out.
    /// </summary>
    public class SendGuildNameCheckCommand : Command
    {
        [Inject]
        public string name { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            GameLog.Log("send check guild name: " + name);
            connector.SendGuildNameCheckRequest(name);
        }
    }

    public class SendGuildSearchCommand : Command
    {
        [Inject]
        public string keyword { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendGuildSearchRequest(keyword);
        }
    }

    /// <summary>
    /// Unlike SendJoinGuildCommand, this command calls SendGuildSendJoiningRequest, which is a
    /// separate connector method.
    /// </summary>
    public class SendGuildSendJoiningRequestCommand : Command
    {
        [Inject]
        public int guildId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendGuildSendJoiningRequest(guildId);
        }
    }

    public class SendGuildSuggestCommand : Command
    {
        [Inject]
        public SendGuildSuggest send { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            GameLog.Log("Send guild suggestion");
            connector.SendGuildSuggestRequest(send);
        }
    }
}
