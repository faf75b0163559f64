using drataTo.Utils.Core;
using rot.net.model;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	// The tower battle's result: won or lost, the first-conquest reward and the devil shard the floor gave, and the
	// buttons back to the main screen or to the towers.
	public class TowerResultView : View
	{
		public ButtonView mainBtn;
		public ButtonView towerBtn;
		public GameObject wg_win;
		public GameObject wg_lose;
		public RewardItemView rewardItem;
		public RewardItemView shardItem;

		public void Init()
		{
			rewardItem.SetActive(false);
			shardItem.SetActive(false);
		}

		public void Show()
		{
			NGUITools.SetActive(gameObject, true);
		}

		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}

		public void SetResult(bool win)
		{
			NGUITools.SetActive(wg_win, win);
			NGUITools.SetActive(wg_lose, !win);
		}

		public void SetReward(TowerFirstClearReward reward)
		{
			if (reward != null && reward.item != null)
			{
				rewardItem.ShowReward(reward.item);
			}
		}

		public void SetShard(int shardId)
		{
			ItemInfo shard = new ItemInfo();
			shard.type = ItemInfo.Type.Shard;
			shard.configId = shardId.ToString();
			shard.quantity = 1;
			shardItem.ShowReward(shard);
		}
	}
}
