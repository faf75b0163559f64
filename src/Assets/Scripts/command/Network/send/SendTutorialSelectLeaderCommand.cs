/*
 * Command that logs the injected config hero id and sends it to ROTConnector as the tutorial
 * leader selection.
 */
using rot.net;
using rot;

namespace rot.command.Network.send
{
    public class SendTutorialSelectLeaderCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public int configHeroId { get; set; }

        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            GameLog.Log("Send select leader: " + configHeroId);

            connector.SendTutorialSelectLeaderRequest(configHeroId);
        }
    }
}
