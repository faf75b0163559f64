/*
 * Reports the end of a PvP battle by passing the injected result flag, battleId string and
 * elapsedFrames count to the connector's SendPvpEndRequest, in that order.
 */
using rot.net;
using rot.net.model.send;

using strange.extensions.command.impl;

namespace rot.command.Network.send
{
    public class SendPvpEndCommand : Command
    {
        [Inject]
        public bool result { get; set;}

        [Inject]
        public string battleId { get; set;}

        [Inject]
        public int elapsedFrames { get; set;}

        [Inject]
        public ROTConnector connector { get; set;}

        public override void Execute ()
        {
            this.connector.SendPvpEndRequest(this.result, this.battleId, this.elapsedFrames);
        }
    }
}
