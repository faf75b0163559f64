/*
 * Sends the injected SendIapSuccess payload through the connector, then stores the same object in
 * CacheServerRequestData.sendIapSuccessRequest.
 */
using rot.net.model.send;
using rot.net;
using Assets.Scripts.drataTo.Code.Utils.Extensions;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendIapSuccessCommand : Command
    {
        [Inject]
        public SendIapSuccess dataToSend { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

		[Inject]
		public CacheServerRequestData CacheServerRequestData { get; set; }

        public override void Execute()
        {
            this.connector.SendIapSuccessRequest(dataToSend);
			// The cache is written after the send call returns. Most commands here cache before
			// sending.
			this.CacheServerRequestData.sendIapSuccessRequest = dataToSend;
        }
    }
}
