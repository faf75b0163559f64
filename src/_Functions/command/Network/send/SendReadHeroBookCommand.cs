/*
 * Marks heroes as read in the hero book. The config hero ids are added to CacheServerRequestData,
 * which is fetched via Service.Get, and then sent.
 */
using rot.net;

using strange.extensions.command.impl;
using drataTo.Core.Code.Utils;
using drataTo.Utils.Core;

namespace Assets.Scripts.command.Network.send
{
    public class SendReadHeroBookCommand : Command
    {
        [Inject]
        public int[] configHeroIds { get; set; }

        [Inject]
        public rot.net.ROTConnector connector { get; set;}

        public override void Execute()
        {
			Service.Get<CacheServerRequestData>().AddReadHero(configHeroIds);
			connector.SendReadHeroBookRequest(configHeroIds);
        }
    }
}
