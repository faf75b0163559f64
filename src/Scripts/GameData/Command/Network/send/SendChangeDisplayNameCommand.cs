/*
 * Requests a display name change. The new name is first written to the shared request cache, then
 * the same string is sent through the connector.
 */
using strange.extensions.command.impl;
using rot.net;

namespace Assets.Scripts.command.Network.send
{
    public class SendChangeDisplayNameCommand : Command
    {
        [Inject]
        public string displayName { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        public override void Execute()
        {
            cacheServerRequestData.changeDisplayName = displayName;
            connector.SendChangeDisplayNameRequest(displayName);
        }
    }
}
