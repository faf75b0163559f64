/*
 * Passes the injected SendEnhanceHeroSkill payload unchanged to the connector, which sends the
 * hero skill enhancement request; nothing is cached or logged here.
 */
using rot.net;
using strange.extensions.command.impl;
using rot.net.model.send;

namespace Assets.Scripts.command.Network.send
{
    public class SendEnhanceHeroSkillCommand : Command
    {
        [Inject]
        public SendEnhanceHeroSkill send { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendEnhanceHeroSkillRequest(this.send);
        }
    }
}
