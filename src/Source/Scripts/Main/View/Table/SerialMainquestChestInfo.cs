/*
 * A popup that lists the equipment item and scroll in a quest-series chest and moves to the
 * pressed chest's position. GrandRewardDisplay and GrandRewardTableInfo call SetInfo when a button
 * is pressed and Hide when it is released.
 */
using UnityEngine;
using rot.config;
using rot.net;
using rot.utils;

namespace rot.main.view
{
	public class SerialMainquestChestInfo : MonoBehaviour
	{
		public UITable rewardTable;
		public GrandRewardLineView[] grandRewardList;
		
		/// <summary>
		/// The number of lines filled; when both an item and a scroll are present, grandRewardList
		/// needs at least 2 entries.
		/// </summary>
		private int count;
		
		public void SetInfo(QuestSeriesRewardStats questSeriesRewardStats, GameObject chest)
		{
			count = 0;
			
			if(questSeriesRewardStats.itemQuantity > 0)
			{
				EquipmentData itemToAdd = new EquipmentData(questSeriesRewardStats.itemId, 0, 0);
				grandRewardList[count].rewardIcon.spriteName = Utils.GetEquipmentIcon(itemToAdd.GetConfigId(), grandRewardList[count].rewardIcon);
				grandRewardList[count].rewardInfo.text = "x" + questSeriesRewardStats.itemQuantity;
				this.count++;
			}
			
			if(questSeriesRewardStats.scrollQuantity > 0)
			{
				grandRewardList[count].rewardIcon.spriteName = Utils.GetScrollIcon(questSeriesRewardStats.scrollId, grandRewardList[count].rewardIcon);
				grandRewardList[count].rewardInfo.text = "x" + questSeriesRewardStats.scrollQuantity;
				this.count++;
			}
			
			for (int i = 0; i < grandRewardList.Length; i++) 
			{
				NGUITools.SetActive(grandRewardList[i].container.gameObject, i < count);
			}
			
			rewardTable.repositionNow = true;
			// The popup takes the chest's world position, so it appears over the button that
			// opened it.
			this.gameObject.transform.position = chest.transform.position;
			NGUITools.SetActive(gameObject, true);
		}
		
		public void Hide()
		{
			NGUITools.SetActive(base.gameObject, false);
		}
	}
}
