/*
 * Command that forwards the injected world config id unchanged to ROTConnector's
 * reset-scenario-guild-world request when it is executed.
 */
using rot.net;

namespace Assets.Scripts.command.Network.send
{
    public class SendResetScenarioGuildWorldCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public int worldConfigId { set; get; }

        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            connector.SendResetScenarioGuildWorldRequest(worldConfigId);
        }
    }
}
