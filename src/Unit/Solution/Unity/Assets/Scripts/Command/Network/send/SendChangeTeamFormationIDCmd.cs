/*
 * Changes the team formation. The SendChangeFormation payload is stored in the request cache
 * first, then sent through the connector as the formation id update request.
 */
using rot.net;
using strange.extensions.command.impl;
using rot.net.model.send;

namespace rot.command.Network.send
{
    public class SendChangeTeamFormationIDCmd : Command
    {
        [Inject]
        public SendChangeFormation send { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

		[Inject]
		public CacheServerRequestData cacheServerRequestData { get; set; }

        public override void Execute()
        {
			cacheServerRequestData.SetUpdateFormationRequest(send);

            connector.SendUpdateFormationIdRequest(send);
        }
    }
}
