/*
 * Applies an equipment rank-up answer. It syncs gold to the server value with reason RANK_UP and
 * writes the returned enhance level and config id into UserCollectData. updateEnhanceViewSignal is
 * dispatched only after both writes, so listeners read the updated equipment.
 */
using rot.main.signals;
using Sfs2X.Entities.Data;
using rot.main.datamanager;
using rot.dataManager;
using drataTo.Utils.Core;
using rot.config;
using rot.net;

namespace rot.command.Network.receive
{
    public class OnEquipmentRankUpCommand:strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public UpdateEnhanceViewSignal updateEnhanceViewSignal { get; set; }

        // The equipment's new config (a grade up) and the player's gold after the rank-up, as the enhance answer sends them.
        public override void Execute()
        {
            int collectEquipmentId = obj.GetInt("collectEquipmentId");
            EquipmentConfigId equipmentConfigId = LitJson2.JsonMapper.ToObject<EquipmentConfigId>(ISFSObjectSerializer.ToJson(obj.GetSFSObject("equipmentConfigId")));
            UserCollectData userCollectData = Service.Get<UserCollectData>();
            // The first argument is 0. The second is the server's gold, cast from long to int.
            Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)obj.GetLong("currentGold"), Reasons.RANK_UP));
            userCollectData.SetEquipmentEnhanceLv(collectEquipmentId, obj.GetInt("enhanceLevel"), 0, true);
            userCollectData.SetEquipmentConfigId(collectEquipmentId, equipmentConfigId, true);
            updateEnhanceViewSignal.Dispatch();
        }
    }
}
