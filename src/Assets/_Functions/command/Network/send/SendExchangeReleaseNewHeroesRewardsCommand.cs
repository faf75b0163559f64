/*
 * When executed, asks the injected connector to send SendExchangeReleaseNewHeroesRewardsRequest;
 * no arguments are passed and nothing is cached.
 */
using rot.net;
using strange.extensions.command.impl;
using Assets.Scripts.drataTo.Code.Utils.Extensions;

namespace Assets.Scripts.command.Network.send
{
    public class SendExchangeReleaseNewHeroesRewardsCommand : Command
    {
		[Inject]
		public rot.net.ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendExchangeReleaseNewHeroesRewardsRequest();
        }
    }
}
