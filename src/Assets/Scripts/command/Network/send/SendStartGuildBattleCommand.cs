/*
 * Command that forwards an injected SendStartScenarioGuildBattle payload unchanged to ROTConnector
 * to start a scenario guild battle.
 */
using rot.net;
using rot.net.model.send;

namespace Assets.Scripts.command.Network.send
{
    public class SendStartScenarioGuildBattleCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public SendStartScenarioGuildBattle send { set; get; }

        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            connector.SendStartScenarioGuildBattleRequest(send);
        }
    }
}
