/*
 * Applies a successful quest serial reward claim. Each result entry is a colon-separated string
 * whose first field names the reward kind. Gold and gem are synced to the current total plus the
 * amount, equipment and heroes are added to the collection, scroll quantities are increased, and
 * coupons are only logged.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.datamanager;
using Sfs2X.Entities.Data;

namespace rot.command.Network.receive
{
	public class OnClaimQuestSerialRewardCommand : strange.extensions.command.impl.Command
	{
		[Inject] public ISFSObject obj {get;set;}

		public override void Execute ()
		{
			int questSerialId = obj.GetInt("questSerialId");
			string[] result = obj.GetUtfStringArray("result");
			ProcessResult(result);
		}
        
		void ProcessResult(string[] result)
		{
            UnityEngine.DLog.Log("999))_________ CLAIM SERIAL MAIN QUEST REWARD");
            UserCollectData userCollectData = Service.Get<UserCollectData>();
			for (int i = 0; i < result.Length; i++)
			{
				string r = result[i];
				string[] data = r.Split(':');
				string key = data[0];
				// Unknown kinds are skipped; every numeric field goes through int.Parse, which
				// throws on malformed text.
				switch (key)
				{
					case "Gold":
						int gold = int.Parse(data[1]);
                        Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, gold + Service.Get<UserData>().gold, Reasons.MAIN_QUEST));
						break;
					    
					case "Gem":
						int gem = int.Parse(data[1]);
                        Service.Get<SignalManager>().userSyncGemSignal.Dispatch(new UserSyncGemParameter(0, Service.Get<UserData>().gem + gem, Reasons.MAIN_QUEST));
                        break;
					    
					case "Equipment":
						int collectId = int.Parse(data[1]);
						int configEquipmentId = int.Parse(data[2]);
						userCollectData.AddNewEquipment(collectId, configEquipmentId);
						break;
					    
					case "Scroll":
						int num = int.Parse(data[1]);
						int id = int.Parse(data[2]);
						// Scroll entries put the amount before the id: "Scroll:3:40" adds 3 to
						// scroll 40's current quantity, so 5 becomes 8.
						userCollectData.SetScrollQuantity(id, userCollectData.GetCombineScrollCollectData(id).quantity + num);
                        break;

                    case "Hero":
						collectId = int.Parse(data[1]);
						int configHeroId = int.Parse(data[2]);
                        userCollectData.AddNewHero(configHeroId, collectId);
                        break;
					    
					case "RandomCoupon":
						collectId = int.Parse(data[1]);
						GameLog.Log("random coupon " + collectId);
						break;
				}
			}
        }
	}
}
