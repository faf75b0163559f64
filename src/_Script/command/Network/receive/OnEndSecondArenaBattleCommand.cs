/*
 * Applies a finished second-arena battle. The previous points and rank are cached first, then the
 * packet's points, rewards, battle log, optional rank and VIP data are read and written into the
 * user's arena and VIP data. Battle rewards go to the inventory, and unless the player quit PvP,
 * the result screen, sound and finish signals follow. Tracking then compares the cached values
 * with the new ones. Rewards are split by source, so new-rank rewards only set the upRank flag.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using Sfs2X.Entities.Data;
using rot.main.signals;
using rot.net.model;
using rot.net.model.receive;
using Assets.Scripts.net.model.userdata;
using LitJson2;
using rot.net;
using rot.main.datamanager;
using rot.utils;
using rot.main.view.battle;
using rot.main.view;
using Artemis;

namespace rot.command.Network.receive
{
	public class OnEndSecondArenaBattleCommand : strange.extensions.command.impl.Command
	{
		[Inject]
		public ISFSObject obj { get; set; }
		[Inject]
		public AnalyticsWrapper aw { get; set; }

		public override void Execute ()
		{
			// cache
			int previousArenaPoint = Service.Get<UserData> ().userSecondArenaData.leaderBoardRank.arenaPoint.point;
			int previousRank = Service.Get<UserData> ().userSecondArenaData.leaderBoardRank.rank;

			GameLog.NetworkPacketLog("[raw] end second arena battle", obj);
			int currentArenaPoint = obj.GetInt("currentArenaPoint");
			ISFSArray rewards = obj.GetSFSArray("rewards");
			ItemInfo[] itemInfos = new ItemInfo[rewards.Count];
			for(int i = 0;i < rewards.Count;i ++)
			{
				itemInfos[i] = new ItemInfo(rewards.GetSFSObject(i));
			}
			BattleLog battleLog = new BattleLog(obj.GetSFSObject("battleLog"));

			// update rank
			int rank = Service.Get<UserData> ().userSecondArenaData.leaderBoardRank.rank;
			// currentRank is optional; when it is absent, the stored rank is written back
			// unchanged.
			if (obj.ContainsKey("currentRank"))
				rank = obj.GetInt ("currentRank");
			Service.Get<UserData> ().userSecondArenaData.leaderBoardRank.rank = rank;
			
			// vip promotion
			SecondVipData data = JsonMapper.ToObject<SecondVipData>(ISFSObjectSerializer.ToJson(obj.GetSFSObject("secondVipData")));
			ISFSArray secondVipPromotionRewards = obj.GetSFSArray("secondVipPromotionRewards");
			SecondVipPromotionRewardsByLevel[] vipPromotionRewards = new SecondVipPromotionRewardsByLevel[secondVipPromotionRewards.Count];
			for (int i = 0; i < secondVipPromotionRewards.Count;i++)
			{
				vipPromotionRewards[i] = JsonMapper.ToObject<SecondVipPromotionRewardsByLevel>(ISFSObjectSerializer.ToJson(secondVipPromotionRewards.GetSFSObject(i)));
			}

			GameLog.Log ("current arena point " + currentArenaPoint);
			GameLog.Log ("rewards", itemInfos);
			GameLog.Log ("battle log", battleLog);
			GameLog.Log ("second vip data", data);
			GameLog.Log ("second vip promotion rewards", vipPromotionRewards);

			// update data
			SecondArenaConfigRanksItem nearestRank = Service.Get<ConfigManager>().GetSecondArenaConfig().GetRankNearBy(rank, currentArenaPoint);
			int highestRank = Service.Get<UserData>().userSecondArenaData.highestRank;
			// -1 means no highest rank is recorded yet. A smaller number counts as higher, so a
			// stored 12 is replaced by a nearest rank of 8 but not by 15.
			if (highestRank == -1 || nearestRank.rank < highestRank)
				Service.Get<UserData>().userSecondArenaData.highestRank = nearestRank.rank;
			// matchCount rises on every battle, while winCount and winStreak rise only on a win.
			Service.Get<UserData>().userSecondArenaData.leaderBoardRank.arenaPoint.matchCount ++;
			Service.Get<UserData>().userSecondArenaData.AddBattleLog(battleLog);
			if (battleLog.win)
			{
					Service.Get<UserData>().userSecondArenaData.leaderBoardRank.arenaPoint.winCount ++;
					Service.Get<UserData>().userSecondArenaData.leaderBoardRank.arenaPoint.winStreak ++;
			}
			if (Service.Get<UserData>().userSecondArenaData.leaderBoardRank == null)
				Service.Get<UserData>().userSecondArenaData.leaderBoardRank = new LeaderBoardRank();
			Service.Get<UserData> ().userSecondArenaData.leaderBoardRank.arenaPoint.point = currentArenaPoint;
			UpdateVipData (data, vipPromotionRewards);

			// claim rewards
			ItemInfo[] battleReward, upRankReward;
			SeperateReward (itemInfos, out battleReward, out upRankReward);
			if (upRankReward.Length > 0)
				Service.Get<UserData> ().userSecondArenaData.upRank = true;
			AddRewardToInventory(battleReward);

			// popup
			if (!Service.Get<GameStaticData> ().IsUserQuitPvp)
			{
				SoundManager.Get ().fadeOutMusic (4f);
				RecSecondArenaEnd recSecondArenaEnd = new RecSecondArenaEnd (currentArenaPoint, battleReward, battleLog, rank);
				Service.Get<SignalManager> ().setupSecondArenaResultSignal.Dispatch (recSecondArenaEnd);
				if (battleLog.win)
				{
					SoundManager.Get ().PlaySfx(UISfx.ARENA_WIN_RESULT);	
				} 
				else 
				{
					SoundManager.Get ().PlaySfx(UISfx.ARENA_LOSE);	
				}
				Service.Get<SignalManager> ().finishBattleSignal.Dispatch (battleLog.win ? 1 : 0, 0);
				Service.Get<SignalManager> ().popupResultSignal.Dispatch();
			}
			// Unlike the popup block above, which is skipped when the player quit PvP, the scene
			// exit depends only on an EntityWorld service being present. Arena tracking runs in
			// every case.
			if (Service.Get<EntityWorld> () != null)
			{
				Service.Get<SignalManager> ().exitBattleSceneSignal.Dispatch ();
			}

			// tracking
			ArenaTools.TrackArena (previousArenaPoint, currentArenaPoint, previousRank, rank, aw);
		}

		/// <summary>
		/// Clover and gem quantities become new totals by adding the current balance, e.g. 5 gems
		/// won with 100 held dispatches 105. Gp is dispatched as won, and all other types are
		/// skipped. Each reward is cloned first, so the battleReward array handed to the result
		/// screen keeps the amounts won.
		/// </summary>
		private void AddRewardToInventory (ItemInfo[] itemInfos)
		{
			for (int i = 0; i < itemInfos.Length; i ++)
			{
				ItemInfo itemInfo = itemInfos [i].Clone ();
				switch (itemInfo.type)
				{
				case ItemInfo.Type.Clover:
					itemInfo.quantity += Service.Get<UserData>().GetClover();
					Service.Get<SignalManager> ().addItemInfoToInventorySignal.Dispatch (itemInfo, Reasons.PVP_WIN_REWARD);
					break;
				case ItemInfo.Type.Gem:
					itemInfo.quantity += Service.Get<UserData>().gem;
					Service.Get<SignalManager> ().addItemInfoToInventorySignal.Dispatch (itemInfo, Reasons.PVP_WIN_REWARD);
					break;
				case ItemInfo.Type.Gp:
					Service.Get<SignalManager> ().addItemInfoToInventorySignal.Dispatch(itemInfo, Reasons.PVP_WIN_REWARD);
					break;
				}
			}
		}

		/// <summary>
		/// Rewards whose source string equals SECOND_ARENA_NEW_RANK go to upRankReward and the rest
		/// go to battleReward, each keeping its original order. An empty input yields two empty
		/// arrays.
		/// </summary>
		private void SeperateReward (ItemInfo[] rewards, out ItemInfo[] battleReward, out ItemInfo[] upRankReward)
		{
			List<ItemInfo> arrayBattleReward = new List<ItemInfo> ();
			List<ItemInfo> arrayUpRankReward = new List<ItemInfo> ();

			for (int i = 0; i < rewards.Length; i ++)
			{
				ItemInfo r = rewards [i];
				if (r.source == ActionSource.SECOND_ARENA_NEW_RANK.ToString())
				{
					arrayUpRankReward.Add (r);
					continue;
				}
				arrayBattleReward.Add (r);
			}

			battleReward = arrayBattleReward.ToArray ();
			upRankReward = arrayUpRankReward.ToArray ();
		}

		/// <summary>
		/// Replaces the stored VIP data with the server's copy before AddVipExp runs and before the
		/// promotion rewards are handed to SecondVipDataManager.
		/// </summary>
		private void UpdateVipData (SecondVipData data, SecondVipPromotionRewardsByLevel[] rewards)
		{
			Service.Get<UserData>().secondVipData = data;
			Service.Get<UserData>().AddVipExp();
			Service.Get<SecondVipDataManager>().AddRewards(rewards);
		}
	}
}
