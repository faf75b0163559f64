/*
 * Forwards the injected end-of-scenario guild battle payload to the connector, which sends it to
 * the server; this command keeps no state.
 */
using strange.extensions.command.impl;
using rot.net;
using rot.net.model.send;

namespace Assets.Scripts.command.Network.send
{
    public class SendEndScenarioGuildBattleCommand : Command
    {
        [Inject]
        public SendEndScenarioGuildBattle send { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendEndScenarioGuildBattleRequest(send);
        }
    }
}
