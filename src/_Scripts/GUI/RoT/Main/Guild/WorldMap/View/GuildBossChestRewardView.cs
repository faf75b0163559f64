/*
 * A chest button for one reward rank of the current guild boss. Awake sets its label from a key
 * ending in the rank's name in upper case. A click finds the boss for the dungeon currently in
 * DungeonData and loads that boss's reward entries for this rank. Each entry is turned into an
 * ItemInfo and then a GiftInfo, and the list is sent to the chest reward tooltip signal.
 */
using System;
using Assets.Scripts.net.model.userdata;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using rot.main.datamanager;
using rot.net.model;
using UnityEngine;

namespace rot.main.view
{
	public class GuildBossChestRewardView : MonoBehaviour
	{
		public ScenarioGuildRewardRank rank;
		public UILabel lb;
	
		private void Awake ()
		{
			lb.text = Localization.Get ("GUILD_BOSS_CHEST_RANK_" + rank.ToString ().ToUpper ());
			UIEventListener.Get (gameObject).onClick += ShowRewards;
		}
		
		private void ShowRewards (GameObject o)
		{
			ScenarioGuildBossInfo gbInfo = Service.Get<ConfigManager> ().GetScenarioGuildConfig ().GetGuildBossInfoByDungeonId (Service.Get<DungeonData> ().CurrentDungeon.id);
			ScenarioGuildRewardInfo[] infos = Service.Get<ConfigManager> ().GetScenarioGuildConfig ().GetGuildRewardInfoByBossAndRank (gbInfo.id, rank);
			ItemInfo[] items = new ItemInfo[infos.Length];
			for (int i = 0; i < infos.Length; i++) {
				ItemInfo item = new ItemInfo ();
				// Enum.Parse is case-sensitive and throws if the configured type string doesn't
				// name an ItemInfo.Type member.
				item.type = (ItemInfo.Type)Enum.Parse (typeof(ItemInfo.Type), infos [i].type);
				item.configId = infos [i].configId.ToString ();
				item.quantity = infos [i].quantity;
				items [i] = item;
			}
			List<GiftInfo> gift = new List<GiftInfo> ();
			for (int i = 0; i < items.Length; i++) {
				gift.Add (Utils.ConvertItemToGift (items [i]));
			}
			Service.Get<SignalManager> ().showGuildBossChestRewardTooltipSignal.Dispatch (gift);
		}
	}
}
