/*
 * Renders one grand-reward card: a title, a background and finish cover chosen by state, and
 * reward lines filled in a fixed order of chest, coupon, hero, gem and gold. SetDataForEachLine is
 * static and is reused by GrandRewardTableInfo for its one-line preview. While the card's button
 * is held, the shared chest-detail popup shows the chest contents, and releasing the button hides
 * it, but only for rewards that include items or scrolls.
 */
using UnityEngine;
using System;
using rot.config;
using rot.net;
using rot.utils;

namespace rot.main.view
{
	/// <summary>
	/// The widgets of one reward line; the type is Serializable so line arrays can be filled in the
	/// Unity inspector.
	/// </summary>
	[Serializable]
	public class GrandRewardLineView
	{
		public UIWidget container;
		public UILabel rewardInfo;
		public UISprite rewardIcon;
	}
	
	public class GrandRewardDisplay : MonoBehaviour
	{
		public UILabel title;
		public GrandRewardLineView[] grandRewardList;
		public UISprite finishCover;
		public UISprite background;
		public UITable rewardTable;
		public MainquestRewardButtonView buttonView;
		
		/// <summary>
		/// The owning table assigns this after SetInfo; every card shares the same popup.
		/// </summary>
		[HideInInspector]
		public SerialMainquestChestInfo serialMainquestChestInfo;
		[HideInInspector]
		public int questId; 
		
		private QuestSeriesRewardStats questSeriesRewardStats;
		
		void Awake()
		{
			buttonView.On_BtnDown = OnButtonDown;
			buttonView.On_BtnRelease = OnButtonRelease;
		}
		
		public void SetInfo(string title, GrandRewardState state, QuestSeriesRewardStats questSeriesRewardStats)
		{
			this.questSeriesRewardStats = questSeriesRewardStats;
			this.title.text = title;
			
			switch (state)
			{
			// A done card uses the same background as a future card and is told apart only by the
			// finish cover.
			case GrandRewardState.Done:
				NGUITools.SetActive(this.finishCover.gameObject, true);
				background.spriteName = "nextRewardBox";
				break;
			case GrandRewardState.CurReward:
				NGUITools.SetActive(this.finishCover.gameObject, false);
				background.spriteName = "curRewardBox";
				break;
			case GrandRewardState.FutureReward:
				NGUITools.SetActive(this.finishCover.gameObject, false);
				background.spriteName = "nextRewardBox";
				break;
			}
			
			SetDataForEachLine(state, ref grandRewardList, questSeriesRewardStats);
			// Makes the UITable lay out again so the lines hidden by SetDataForEachLine stop
			// taking space.
			rewardTable.repositionNow = true;
		}
		
		public static void SetDataForEachLine(GrandRewardState state, ref GrandRewardLineView[] grandRewardList, QuestSeriesRewardStats questSeriesRewardStats)
		{
			int line = 0;
			
			//Chest
			if (questSeriesRewardStats.itemQuantity > 0  || questSeriesRewardStats.scrollQuantity > 0) 
			{
				if (line < grandRewardList.Length)
				{
					if(state == GrandRewardState.Done)
					{
						grandRewardList[line].rewardIcon.spriteName = "openedChest";
					}
					else
					{
						grandRewardList[line].rewardIcon.spriteName = "closedChest";
					}
					
					rot.utils.Tools.ScaleSpriteMaxSideTo(30, ref grandRewardList[line].rewardIcon);
					grandRewardList[line].rewardInfo.text = "x1 VIP Chest";
					line++;
				}
			}
			
			//Coupon
			if (questSeriesRewardStats.randomCouponQuantity > 0 && line < grandRewardList.Length) 
			{
				rot.utils.Tools.SetIcon(
					new GiftInfo(GiftType.RANDOM_COUPON, 1, questSeriesRewardStats.randomCouponId.ToString()),
					ref grandRewardList[line].rewardIcon);

				string randomCouponName = Utils.GetRandomCouponName(questSeriesRewardStats.randomCouponId);
				
				// The quantity prefix appears only above one: a quantity of 3 gives "x3 " before
				// the name, and 1 gives the name alone.
				grandRewardList[line].rewardInfo.text = (questSeriesRewardStats.randomCouponQuantity > 1 ? 
					"x" + questSeriesRewardStats.randomCouponQuantity + " " : string.Empty)
					+ randomCouponName;
				
				line++;
			}
			
			//Hero
			if(questSeriesRewardStats.heroQuantity > 0 && line < grandRewardList.Length)
			{
				grandRewardList[line].rewardIcon.spriteName = "smallCard";
				grandRewardList[line].rewardInfo.text = Utils.GetHeroFullName(questSeriesRewardStats.heroId);
				line++;
			}
			
			//Gem
			if (questSeriesRewardStats.gem > 0 && line < grandRewardList.Length) 
			{
				grandRewardList[line].rewardIcon.spriteName = "gemIcon";
				grandRewardList[line].rewardInfo.text = "x" + questSeriesRewardStats.gem;
				line++;
			}
			//Gold
			if (questSeriesRewardStats.gold > 0 && line < grandRewardList.Length) 
			{
				grandRewardList[line].rewardIcon.spriteName = "coinIcon";
				grandRewardList[line].rewardInfo.text = "x" + questSeriesRewardStats.gold;
				line++;
			}
			
			for (int i = line; i < grandRewardList.Length; i++) 
			{
				NGUITools.SetActive(grandRewardList[i].container.gameObject, false);
			}
		}
		
		public void OnButtonDown()
		{
			// This is the same condition that creates the chest line, so only cards with a chest
			// line open the popup.
			if (questSeriesRewardStats.itemQuantity > 0 || questSeriesRewardStats.scrollQuantity > 0) 
			{
				serialMainquestChestInfo.SetInfo(questSeriesRewardStats, gameObject);
			}
		}
		
		public void OnButtonRelease()
		{
			if (questSeriesRewardStats.itemQuantity > 0  || questSeriesRewardStats.scrollQuantity > 0) 
			{
				serialMainquestChestInfo.Hide();
			}
		}
	}
}
