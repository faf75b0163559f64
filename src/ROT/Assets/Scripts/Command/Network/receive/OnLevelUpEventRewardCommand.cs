/*
 * Replaces the level-up event's record of received gifts with the int array from the packet,
 * overwriting the previous array rather than merging with it.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnLevelUpEventRewardCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            var receivedGifts = obj.GetIntArray("receivedGifts");
            Service.Get<UserData>().eventData.levelUpGiftData.receivedGifts = receivedGifts;
        }
    }
}
