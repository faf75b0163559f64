/*
 * Handles a successful tower hero acquisition. It reads both hero ids from the packet, plays the
 * success sound and adds the hero to the collection. It then subtracts shards for the acquire id
 * held in the request cache and opens the result popup with that same id.
 */
using drataTo.Utils;
using rot.main.datamanager;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

public class OnTowerAcquireHeroCommand : Command
{
    public override void Execute()
    {
        int collectedHeroId = this.obj.GetInt("collectedHeroId");
        int configHeroId = this.obj.GetInt("configHeroId");
        GameLog.NetworkPacketLog(CmdId.TOWER_ACQUIRE_HERO.ToString(), this.obj);
        SoundManager.Get().PlaySfx(UISfx.TOD_ACQUIRE_DEVIL_SUCCESS, false, false);
        Core.Service.Get<UserCollectData>().AddNewHero(collectedHeroId, configHeroId, ReceiveCollectDataReason.DEFAULT, true);
        // The acquire id comes from the locally cached request, not from this packet.
        Core.Service.Get<UserCollectData>().SubShardWithTower(cacheServer.GetToweAcquireID());
        Core.Service.Get<SignalManager>().showDevilAcquireResultPopupSignal.Dispatch(new ShowDevilAcquireResultParameter(configHeroId, this.cacheServer.GetToweAcquireID()));
    }

    [Inject]
    public CacheServerRequestData cacheServer { get; set; }

    [Inject]
    public ISFSObject obj { get; set; }
}
