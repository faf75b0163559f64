/*
 * Command that logs the injected collected scroll id and forwards it to ROTConnector's scroll
 * summoning request.
 */
using rot.net;
using rot;

namespace Assets.Scripts.command.Network.send
{
    public class SendScrollSummoningCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public int scrollCollectedId { set; get; }

        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            GameLog.Log("send summon: " + scrollCollectedId);

            connector.SendScrollSummoningRequest(scrollCollectedId);
        }
    }
}
