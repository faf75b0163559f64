using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.net.model;
using rot.sea.pvp;
using strange.extensions.command.impl;

namespace rot.command
{
	// A floor's first-conquest reward claimed: once the floor is cleared, the reward it gives shows on the result
	// (TowerReceiveRewardSignal); the server adds it to the player's resources with the battle's end.
	public class ClaimTowerRewardCmd : Command
	{
		[Inject]
		public ClaimTowerRewardParamater parameter { get; set; }

		[Inject]
		public TowerReceiveRewardSignal towerReceiveRewardSignal { get; set; }

		public override void Execute()
		{
			TowerOfDevilsManager manager = Service.Get<TowerOfDevilsManager>();
			if (!manager.HasClaimFirstConquestReward(parameter.towerId, parameter.floorId))
			{
				return;
			}
			TowerRewardInfo info = manager.GetTowerRewardInfo(parameter.towerId, parameter.floorId);
			ItemInfo item = new ItemInfo();
			item.type = GetItemType(info.GetRewardType);
			if (item.type == ItemInfo.Type.RandomCoupon)
			{
				item.configId = info.rewardValue.ToString();
				item.quantity = 1;
			}
			else
			{
				item.quantity = info.rewardValue;
			}
			towerReceiveRewardSignal.Dispatch(new TowerFirstClearReward(item));
		}

		private static ItemInfo.Type GetItemType(RewardType type)
		{
			switch (type)
			{
				case RewardType.Gems: return ItemInfo.Type.Gem;
				case RewardType.Clover: return ItemInfo.Type.Clover;
				case RewardType.RandomCoupon: return ItemInfo.Type.RandomCoupon;
				case RewardType.RaidTicket: return ItemInfo.Type.RaidTicket;
				case RewardType.Gp: return ItemInfo.Type.Gp;
				default: return ItemInfo.Type.Gold;
			}
		}
	}
}
