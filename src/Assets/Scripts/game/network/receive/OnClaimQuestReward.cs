/*
 * Applies a successful main quest reward claim. Each result entry is a colon-separated string
 * whose first field names the reward kind. Gold and gem are synced to the current total plus the
 * granted amount, equipment and heroes are added to the collection, and coupons are only logged.
 * Afterwards, every quest status with the returned id is marked claimed.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.config;
using Sfs2X.Entities.Data;

namespace rot.command.Network.receive
{
	public class OnClaimQuestRewardCommand : strange.extensions.command.impl.Command
	{
		[Inject] public ISFSObject obj {get;set;}

		public override void Execute ()
		{
            int questId = obj.GetInt("questId");
			long currentGold = obj.GetLong("currentGold");
            int currentGem = obj.GetInt("currentGem");
			string[] result = obj.GetUtfStringArray("result");
			ProcessResult(result);
            rot.net.MainQuestData mainQuestData = Service.Get<UserData>().mainQuestData;
            foreach (QuestStatus quest in mainQuestData.questsStatuses)
            {
                if (quest.id == questId)
                {
                    quest.claimed = true;
                }
            }
		}

		void ProcessResult(string[] result)
		{
			UserCollectData userCollectData = Service.Get<UserCollectData>();
			for (int i = 0; i < result.Length; i++)
			{
				string r = result[i];
				// For example, "Equipment:12:305" splits into kind Equipment, collect id 12 and
				// config id 305, while "Gold:500" raises the synced gold to the current value plus
				// 500.
				string[] data = r.Split(':');

				string key = data[0];
				// Unrecognized kinds match no case and are ignored; int.Parse throws a
				// FormatException on a non-numeric field.
				switch (key)
				{
					case "Gold":
						int gold = int.Parse(data[1]);
						GameLog.Log("gold: " + gold);
						Service.Get<rot.main.datamanager.SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, Service.Get<UserData>().gold + gold, Reasons.ACHIEVEMENT));
						break;
					
					case "Gem":
						int gem = int.Parse(data[1]);
						GameLog.Log("gem: " + gem);
						Service.Get<rot.main.datamanager.SignalManager>().userSyncGemSignal.Dispatch(new UserSyncGemParameter(0, Service.Get<UserData>().gem + gem, Reasons.ACHIEVEMENT));
						break;
					
					case "Equipment":
						int collectId = int.Parse(data[1]);
						int configEquipmentId = int.Parse(data[2]);
						GameLog.Log("equipment " + collectId + " " + configEquipmentId);
						userCollectData.AddNewEquipment(collectId, configEquipmentId);
						break;
					
					case "Hero":
						collectId = int.Parse(data[1]);
						int configHeroId = int.Parse(data[2]);
						GameLog.Log("hero " + collectId + " " + configHeroId);
						userCollectData.AddNewHero(configHeroId, collectId);
						break;
					
					case "RandomCoupon":
						collectId = int.Parse(data[1]);
						GameLog.Log("Random coupon id: " + collectId);
						break;
				}
			}
		}
	}
}
