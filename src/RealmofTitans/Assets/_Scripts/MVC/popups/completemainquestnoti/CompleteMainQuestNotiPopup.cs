/*
 * Notice that a main quest was completed, which decides what follows when it is closed. Show must
 * run first so the parameter is set. HideNoti hides the popup and checks for a quest series whose
 * reward is now due. If there is one, it shows that reward and continues the queue through the
 * parameter's onContinueQueue; otherwise it dispatches showMainQuestExtensionSignal with the same
 * parameter.
 */
using UnityEngine;
using rot.main.datamanager;
using rot.main.view;
using rot.config;
using rot.net;
using rot.utils;
using drataTo.Utils.Core;

public class CompleteMainQuestNotiPopup : BasePopup {
	
	private ShowPopupNotifyParameter parameter { get; set; }

	public ButtonView hideButton;

	protected override void Awake()
	{
		base.Awake();
		hideButton.clickSignal.AddListener(HideNoti);
	}

	void OnDestroy ()
	{
		hideButton.clickSignal.RemoveListener(HideNoti);
	}
	
	public void Show(ShowPopupNotifyParameter parameter)
	{
		NGUITools.SetActive(gameObject, true);
		this.parameter = parameter;
	}

	public void HideNoti()
	{
		Hide();

		if (CheckQuestSeriesNoti() == false) {
			Service.Get<SignalManager>().showMainQuestExtensionSignal.Dispatch (parameter);
		} else {
			parameter.onContinueQueue.Execute ();
		}
	}

	public bool CheckQuestSeriesNoti()
	{
		MainQuestConfig mainQuestConfig = Service.Get<ConfigManager> ().GetMainQuestConfig ();
		MainQuestData mainQuestData = Service.Get<UserData> ().mainQuestData;

		if (mainQuestData.completedQuests.Length > 0) {
			int grandQuestId = GetCurrentGrandQuest(mainQuestData, mainQuestConfig);
			UserCollectData userCollectData = Service.Get<UserCollectData>();
			if (grandQuestId >= 0) {
				QuestSeriesRewardStats curRewardSerialStats = mainQuestConfig.GetQuestSeries(grandQuestId);
				// The reward is due only when the completed count exactly equals the series
				// threshold and that series is still unclaimed. A count past the threshold selects
				// the next series instead.
				if (mainQuestData.completedQuests.Length == curRewardSerialStats.completedQuestsCount &&
					mainQuestData.isSerialRewardClaimed(grandQuestId) == false) {
					Tools.ShowReceiveSerialMainquestReward(grandQuestId, curRewardSerialStats, mainQuestData);
					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Picks the series with the smallest completedQuestsCount that is at least the number of
	/// completed quests. With thresholds 5, 10 and 20, seven completed quests give the id of the 10
	/// series, and 25 give -1. On equal thresholds the first one met in the dictionary's iteration
	/// is kept.
	/// </summary>
	public int GetCurrentGrandQuest(MainQuestData mainQuestData, MainQuestConfig mainQuestConfig)
	{
		int possession = mainQuestData.completedQuests.Length;
		int range = -1;
		int realPossesstion = 1000000000;
		foreach (QuestSeriesRewardStats stats in mainQuestConfig.questSeriesRewards.Values) {
			if (possession <= stats.completedQuestsCount && (int)stats.completedQuestsCount < realPossesstion) {
				range = (int)stats.id;
				realPossesstion = (int)stats.completedQuestsCount;
			}
		}
		return range;
	}
}
