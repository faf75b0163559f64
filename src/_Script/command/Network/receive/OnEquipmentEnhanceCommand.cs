/*
 * Applies an equipment enhance answer. It syncs the server's gold, writes the returned enhance
 * level, config id and newly unlocked sockets into UserCollectData, and dispatches the success
 * flag to the enhance view. It then sends main-quest metrics for the item's grade and for each
 * enhance level gained.
 */
using rot.main.signals;
using drataTo.Utils.Core;
using rot.config;
using rot.net;
using LitJson2;
using Sfs2X.Entities.Data;
using rot.utils;
using rot.main.datamanager;

namespace rot.command.Network.receive
{
    public class OnEquipmentEnhanceCommand:strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnEnhanceResponseSignal onEnhanceResponseSignal{ get; set; }

        public override void Execute()
        {
            UserCollectData userCollectData = Service.Get<UserCollectData> ();

            int collectEquipmentId 	= obj.GetInt ("collectEquipmentId");
            bool success 			= obj.GetBool ("success");
            int enhanceLevel 		= obj.GetInt ("enhanceLevel");
            // Read before SetEquipmentEnhanceLv below; after that call it would hold the new
            // level, and the metric loop would send nothing.
            int currentEnhanceLv 	= userCollectData.GetEquipmentCollectData (collectEquipmentId).enhanceLv;
            long currentGold 		= obj.GetLong ("currentGold");
            int newlyUnlockedSocketsCount = obj.GetInt ("newlyUnlockedSocketsCount");

            GameLog.Log ("newly unlocked sockets count " + newlyUnlockedSocketsCount);
            GameLog.NetworkPacketLog ("enhance equipment", obj);

            EquipmentConfigId equipmentConfigId 	= JsonMapper.ToObject<EquipmentConfigId> (ISFSObjectSerializer.ToJson (obj.GetSFSObject ("equipmentConfigId")));

			Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)currentGold, Reasons.ENHANCE_EQUIPMENT));

            userCollectData.SetEquipmentEnhanceLv (collectEquipmentId, enhanceLevel, 0, true);
            userCollectData.SetEquipmentConfigId (collectEquipmentId, equipmentConfigId, true);
            userCollectData.UnlockEquipmentSockets (collectEquipmentId, newlyUnlockedSocketsCount);

            onEnhanceResponseSignal.Dispatch(new OnEnhanceResponseParameters(success));

			// The grade is read after SetEquipmentConfigId, so it reflects the config the server
			// just returned.
			AchievementTools.SendMainQuestMetric (MainQuestMetric.EnhanceAnItemOfSpecificStarsToAnyUpgradeLevel, 1, Service.Get<UserCollectData> ().GetEquipmentCollectData (collectEquipmentId).GetEquipmentData ().GetGrade ());
            if (currentEnhanceLv != enhanceLevel)
            {
                // Sends one pair of metrics per level gained, e.g. going from 3 to 6 sends levels
                // 4, 5 and 6. When the level did not rise, nothing is sent.
                for (int i = currentEnhanceLv + 1; i <= enhanceLevel; i++)
                {
					AchievementTools.SendMainQuestMetric (MainQuestMetric.EnhanceAnItemToSpecificEnhanceLevel, 1, i);
					AchievementTools.SendMainQuestMetric (MainQuestMetric.EnhanceAnEquipment);
                }
            }
        }
    }
}
