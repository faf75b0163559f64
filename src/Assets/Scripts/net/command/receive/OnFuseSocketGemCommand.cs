/*
 * Applies a successful socket-gem fusion reply. It reads the consumed gem ids, the new gold total
 * and the fused gem from short packet keys, then syncs gold. It resets the fusion state in
 * SocketGemDataManager, removes the consumed gems from UserCollectData and adds the fused one.
 * Finally it sends the fused gem's collect id to the fusion success listeners.
 */
using Assets.Helper;

using drataTo.Utils.Core;

using Sfs2X.Entities.Data;

using rot.main.signals;

namespace rot.command.Network.receive
{
    public class OnFuseSocketGemCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnFusionSocketGemSuccessSignal onFusionSocketGemSuccessSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] FuseSocketGem", obj);

            int[] removeds = obj.GetIntArray("rsgci");
            long currentGold = obj.GetLong("cg");
            rot.net.SocketGemCollectItem fusedGem
                = LitJson2.JsonMapper.ToObject<rot.net.SocketGemCollectItem>(ISFSObjectSerializer.ToJson(obj.GetSFSObject("fg")));

            GameLog.Log("removeds ", removeds);
            GameLog.Log("current gold " + currentGold);
            GameLog.Log("fused gem", fusedGem);
            Service.Get<rot.main.datamanager.SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)currentGold, Reasons.SELL_SOCKET_GEM, 0.0f));

            SocketGemDataManager socketGemDataManager = Service.Get<SocketGemDataManager>();
            // The inventory state and the selected fusion materials are cleared before the
            // collection changes.
            socketGemDataManager.SetSocketGemInventoryState(SocketGemInventoryState.NONE);
            socketGemDataManager.ResetFusionMaterials();

            UserCollectData cd = Service.Get<UserCollectData>();

            for (int i = 0; i < removeds.Length; i++)
            {
                // Removals raise no event, so listeners are not notified once per consumed gem;
                // only the add below raises one.
                cd.RemoveSocketGem(removeds[i], throwEvent: false);
            }
            cd.AddNewGem(fusedGem.configId, fusedGem.collectId, ReceiveCollectDataReason.DEFAULT, throwEvent: true);

            onFusionSocketGemSuccessSignal.Dispatch(fusedGem.collectId);
		}
	}
}
