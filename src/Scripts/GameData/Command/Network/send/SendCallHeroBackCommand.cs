/*
 * Sends the call-hero-back request for the injected paper id through the connector, with no
 * caching or logging.
 */
using strange.extensions.command.impl;
using rot.net;

namespace Assets.Scripts.command.Network.send
{
    public class SendCallHeroBackCommand : Command
    {
        [Inject]
        public string paperId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendCallHeroBackRequest(paperId);
        }
    }
}
