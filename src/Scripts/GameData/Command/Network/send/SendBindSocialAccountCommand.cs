/*
 * Binds the account to a social network. The injected bind payload is kept in the shared request
 * cache before it is sent, so it is stored before any reply can arrive.
 */
using rot.net.model.send;
using strange.extensions.command.impl;
using rot.net;

namespace Assets.Scripts.command.Network.send
{
    public class SendBindSocialAccountCommand : Command
    {
        [Inject]
        public SendBindSocialAccount send { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        public override void Execute()
        {
            cacheServerRequestData.bindingSocialNetwork = send;
            connector.SendBindSocialAccountRequest(send);
        }
    }
}
