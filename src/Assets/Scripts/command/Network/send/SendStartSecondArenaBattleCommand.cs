/*
 * Parameterless command that asks ROTConnector to send a start request for a second arena battle.
 */
using rot.net;
using rot.net.model.send;

namespace Assets.Scripts.command.Network.send
{
    public class SendStartSecondArenaBattleCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            connector.SendStartSecondArenaBattleRequest();
        }
    }
}
