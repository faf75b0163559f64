/*
 * Handles the unlock-hero reply. It reads the hero collect id from the "hci" field, logs it, and
 * clears the lock flag on that hero in the collection.
 */
namespace Assets.Scripts.command.Network.receive
{
    using global::drataTo.Utils.Core;
    using Sfs2X.Entities.Data;

    public class OnUnlockHeroCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] UnlockHero", obj);

            int heroCollectId = obj.GetInt("hci");
            GameLog.Log("hero collected id " + heroCollectId, false);

            Service.Get<UserCollectData>().SetLockCollectItem(heroCollectId, CollectType.HERO, false);
        }
    }
}
