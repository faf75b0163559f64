/*
 * Starts PvP against the injected opponentId: it logs the id, records it in
 * CacheServerRequestData, and then sends the start request.
 */
using rot.net;
using rot.net.model.send;

using strange.extensions.command.impl;
using drataTo.Core.Code.Utils;

namespace rot.command.Network.send
{
    public class SendPvpStartCommand : Command
    {
        [Inject]
        public string opponentId { get; set;}

		[Inject]
		public CacheServerRequestData cacheServerRequestData { get; set; }

		[Inject]
		public ROTConnector connector { get; set;}

        public override void Execute ()
        {
			GameLog.Log("start pvp: " + this.opponentId);
			// The opponent id is cached before the connector call is made.
			this.cacheServerRequestData.SetStartPvpRequest(opponentId);
			this.connector.SendPvpStartRequest(this.opponentId);
        }
    }
}
