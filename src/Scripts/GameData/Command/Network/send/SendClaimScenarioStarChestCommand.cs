/*
 * Claims a scenario star chest. The chest id is recorded in the request cache through
 * SetClaimScenarioStarChest before the claim request for it is sent.
 */
using strange.extensions.command.impl;
using rot.net;

namespace Assets.Scripts.command.Network.send
{
    public class SendClaimScenarioStarChestCommand : Command
    {
        [Inject]
        public int chestId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        [Inject]
        public CacheServerRequestData CacheServerRequestData { get; set; }

        public override void Execute()
        {
            this.CacheServerRequestData.SetClaimScenarioStarChest(chestId);
            connector.SendClaimScenarioStarChestRequest(chestId);
        }
    }
}
