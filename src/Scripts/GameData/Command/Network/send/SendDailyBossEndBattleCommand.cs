using strange.extensions.command.impl;
using rot.net;
using rot.net.model.send;

namespace Assets.Scripts.command.Network.send
{
    public class SendDailyBossEndBattleCommand : Command
    {
        [Inject]
        public SendDailyBossEndBattle send { get; set; }

        [Inject]
        public ROTConnector Connector { get; set; }

        public override void Execute()
        {
            this.Connector.SendDailyBossEndBattleRequest(this.send);
        }
    }
}
