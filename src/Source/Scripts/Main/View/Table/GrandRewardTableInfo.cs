/*
 * The serial main quest grand-reward table. Show finds the current unclaimed reward with
 * GetCurrentGrandQuest, fills up to 10 GrandRewardDisplay cards with a state relative to that
 * reward, and hides the spare cards. It then either hands the current reward to
 * ShowReceiveSerialMainquestReward and runs Show again, or shows the progress toward it together
 * with a preview of the config's last reward. Holding the preview button shows the current
 * reward's chest contents in the shared chest-detail popup.
 */
using UnityEngine;
using rot.config;
using rot.datamanager;
using rot.net;
using rot.utils;
using drataTo.Utils.Core;

namespace rot.main.view
{
	public class GrandRewardTableInfo : MonoBehaviour
	{
		public ButtonView closeButton;
		public UISprite rewardPreviewIcon;
		public UILabel rewardPreviewText;
		public MainquestRewardButtonView rewardPreviewBtnView;
		public UILabel progressLabel;
		public UIProgressBar progressBar;
		public UILabel curQuestLabel;
		
		public SerialMainquestChestInfo serialMainquestChestInfo;
		public GameObject rewardsContainer;
		/// <summary>
		/// The cards are collected including inactive children, so cards hidden by an earlier Show
		/// are still found.
		/// </summary>
		private GrandRewardDisplay[] rewards;
		
		private int curGrandQuestId;
		private QuestSeriesRewardStats curGrandQuest; 
		/// <summary>
		/// The completed-quest count of the list entry just before the current reward; progress is
		/// measured from it.
		/// </summary>
		private int preGrandQuestRequire;
		private int curQuestArrayIndex;
		private int numOfReward;
		
		private MainQuestData mainQuestData;
		
		private MainQuestConfig mainQuestConfig;
		private QuestSeriesRewardStats lastQuestSeriesRewardStats;
		
		void Awake()
		{
			closeButton.clickSignal.AddListener(Hide);
			rewardPreviewBtnView.On_BtnDown = OnPreviewButtonDown;
			rewardPreviewBtnView.On_BtnRelease = OnPreviewButtonRelease;
			rewards = rewardsContainer.GetComponentsInChildren<GrandRewardDisplay>(true);
		}
		
		void OnDestroy()
		{
			closeButton.clickSignal.RemoveListener(Hide);
		}		
		#region SHOW/HIDE
		public void Show(MainQuestData mainQuestData)
		{
			NGUITools.SetActive(base.gameObject, true);
			this.mainQuestData = mainQuestData;
			mainQuestConfig = Service.Get<ConfigManager>().GetMainQuestConfig();
			
			NGUITools.SetActive(serialMainquestChestInfo.gameObject, false);
			curGrandQuestId = GetCurrentGrandQuest(mainQuestData, mainQuestConfig, ref preGrandQuestRequire);
			DLog.Log("57398457 cur grand quest id: " + curGrandQuestId);
			curGrandQuest = mainQuestConfig.GetQuestSeries(curGrandQuestId);
			
			numOfReward = 0;
			foreach (QuestSeriesRewardStats questSeriesRewardStats in mainQuestConfig.GetQuestSeriesRewardStatsList())
			{
				// At most 10 cards are filled, so rewards needs at least min(10, list length)
				// entries. The loop keeps going past 10 so lastQuestSeriesRewardStats ends as the
				// final list entry.
				if(numOfReward < 10)
				{
					GrandRewardState state = GetGrandQuestState(questSeriesRewardStats);

					rewards[numOfReward].SetInfo(LocalizationText.SERIAL_MAINQUEST_REWARD + (numOfReward + 1), state, questSeriesRewardStats);
					rewards[numOfReward].serialMainquestChestInfo = serialMainquestChestInfo;

					if (state == GrandRewardState.CurReward)
					{
						// Set only when a card matches the current reward; otherwise it keeps its
						// value from an earlier Show, which starts at 0.
						curQuestArrayIndex = numOfReward;
					}
					
					numOfReward++;
				}
				
				lastQuestSeriesRewardStats = questSeriesRewardStats;
			}
			
			for (int i = numOfReward; i < rewards.Length; i++) 
			{
				NGUITools.SetActive(rewards[i].gameObject, false);
			}
			
			curQuestLabel.text = LocalizationText.SERIAL_MAINQUEST_REWARD + (curQuestArrayIndex + 1);

			DLog.Log("AAAAAAAAAAAAAA cur grand quest id " + curGrandQuestId);
			DLog.Log("AAAAAAAAAA pregrand quest required " + preGrandQuestRequire);
			
			// Example: 12 completed, a previous requirement of 10, and a current requirement of 15
			// give "2/5" and a bar value of 0.4.
			int numOfCompletedQuestOfCurrentReward = mainQuestData.completedQuests.Length - preGrandQuestRequire;
			int numOfCompletedQuestRequired = curGrandQuest.completedQuestsCount - preGrandQuestRequire;
			
			// Show calls itself here, so it stops only once the recomputed current reward's
			// requirement is no longer met.
			if(numOfCompletedQuestOfCurrentReward >= numOfCompletedQuestRequired)
			{
				rot.utils.Tools.ShowReceiveSerialMainquestReward(curGrandQuestId, curGrandQuest, mainQuestData);
				Show(mainQuestData);
			}
			else
			{
				//Show current Reward
				progressLabel.text = LocalizationText.SERIAL_MAINQUEST_COMPLETEDQUEST + " " + numOfCompletedQuestOfCurrentReward + "/" + numOfCompletedQuestRequired;
				progressBar.value = (numOfCompletedQuestOfCurrentReward * 1.0f)/numOfCompletedQuestRequired;	
				// The preview icon and label are wrapped as a one-line list, so only the first
				// reward type present in the last entry (chest, then coupon, hero, gem, gold) is
				// previewed, with the closed chest icon.
				GrandRewardLineView[] grandRewardList = new GrandRewardLineView[1];
				grandRewardList[0] = new GrandRewardLineView();
				grandRewardList[0].rewardIcon = rewardPreviewIcon;
				grandRewardList[0].rewardInfo = rewardPreviewText as UILabel;
				
				GrandRewardDisplay.SetDataForEachLine(GrandRewardState.FutureReward, ref grandRewardList, lastQuestSeriesRewardStats);
				
				rewardPreviewIcon.MakePixelPerfect();
				// Prepends the grand-final heading to the text SetDataForEachLine just wrote.
				rewardPreviewText.text = LocalizationText.SERIAL_MAINQUEST_GRANDFINAL + "\n" + rewardPreviewText.text;
				
				NGUITools.SetActive(base.gameObject, true);
			}
		}
		
		/// <summary>
		/// Picks the unclaimed entry with the smallest completedQuestsCount that is not below the
		/// completed total. It records the count of the entry just before it in list order, or 0 if
		/// it is first. Example: counts 5, 10 and 20 with 7 completed gives the entry with count 10
		/// and a previous requirement of 5. Because the comparison is strict, the first entry wins
		/// a tie. If nothing qualifies, the result is -1.
		/// </summary>
		public static int GetCurrentGrandQuest(MainQuestData mainQuestData, MainQuestConfig mainQuestConfig, ref int preGrandQuestRequire)
		{
			int numOfCompletedQuest = mainQuestData.completedQuests.Length;
			int id = -1;
			
			// A large starting value, so that the first qualifying entry always wins.
			int gap = 1000000000;
			int previousRequirement = 0;
			preGrandQuestRequire = 0;
			
			//Find unfinished Serial MainQuest reward with least number of quest required
			foreach (QuestSeriesRewardStats questSeriesRewardStats in mainQuestConfig.GetQuestSeriesRewardStatsList()) 
			{
				if (numOfCompletedQuest <= questSeriesRewardStats.completedQuestsCount && 
					questSeriesRewardStats.completedQuestsCount < gap &&
					!mainQuestData.isSerialRewardClaimed(questSeriesRewardStats.id)) 
				{
					id = questSeriesRewardStats.id;
					gap = questSeriesRewardStats.completedQuestsCount;
					preGrandQuestRequire = previousRequirement;
				}
				
				previousRequirement = questSeriesRewardStats.completedQuestsCount;
			}
			
			return id;
		}
		
		/// <summary>
		/// States are compared by required count, not by id: lower is Done, equal is CurReward and
		/// higher is FutureReward, so entries that share the current count all become CurReward.
		/// </summary>
		public GrandRewardState GetGrandQuestState(QuestSeriesRewardStats stats)
		{
			if (stats.completedQuestsCount < curGrandQuest.completedQuestsCount) 
			{
				return GrandRewardState.Done;
			} 
			else if (stats.completedQuestsCount == curGrandQuest.completedQuestsCount) 
			{
				return GrandRewardState.CurReward;
			} 
			else 
			{
				return GrandRewardState.FutureReward;
			}
		}
		
		public void Hide()
		{
			NGUITools.SetActive(base.gameObject, false);
		}
		
		public void OnPreviewButtonDown()
		{
			if (curGrandQuest.itemQuantity > 0  || curGrandQuest.scrollQuantity > 0) 
			{
				serialMainquestChestInfo.SetInfo(curGrandQuest, rewardPreviewBtnView.gameObject);
			}
		}
		
		public void OnPreviewButtonRelease()
		{
			if (curGrandQuest.itemQuantity > 0  || curGrandQuest.scrollQuantity > 0) 
			{
				serialMainquestChestInfo.Hide();
			}
		}
		#endregion
	}
}
