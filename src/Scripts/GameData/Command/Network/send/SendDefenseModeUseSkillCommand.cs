/*
 * Sends the injected defense mode skill-use payload through the connector; the command adds no
 * caching, logging or validation of its own.
 */
using rot.net;
using strange.extensions.command.impl;
using rot.net.model.send;
using rot.config;
using drataTo.Utils.Core;

namespace Assets.Scripts.command.Network.send
{
    public class SendDefenseModeUseSkillCommand : Command
    {
        [Inject]
        public SendDefenseModeUseSkill send { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendDefenseModeUseSkillRequest(this.send);
        }
    }
}
