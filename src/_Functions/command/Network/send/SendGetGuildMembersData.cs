/*
 * Stores the injected SendGetGuildMembersData in CacheServerRequestData.SendGetGuildMembersData,
 * then asks the connector for guild member data.
 */
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendGetGuildMembersDataCommand : Command
    {
        [Inject]
        public ROTConnector connector { get; set; }
        [Inject]
        public SendGetGuildMembersData request { get; set; }
        
		[Inject]
        public CacheServerRequestData CacheServerRequestData { get; set;}

        public override void Execute()
        {
			this.CacheServerRequestData.SendGetGuildMembersData = request;
            // The request object is not passed to the connector; it is only kept in the cache.
            this.connector.SendGetGuildMembersDataRequest();
        }
    }
}
