/*
 * Shows the current main quest in a popup, with its title, description, reward icon and progress.
 * Its one button either jumps to the place where the quest is played or claims the finished
 * quest's reward. Show picks the quest to display: the lowest-id completed but unclaimed quest,
 * otherwise the stored current quest. It falls back to an "out of quests" error when none is left.
 * Claiming builds a gift list from the quest config. It then opens a reward popup that may be
 * chained with a dialog or with the next quest's popup, and sends the claim signal. Finally it
 * moves currentQuest to the lowest-id quest not yet started. The caller's ShowPopupNotifyParameter
 * must be set by Show before either button is used, because closing continues its queue and the
 * main button breaks it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using drataTo.Utils.Core;
using drataTo.Core.Signal;
using rot.net.model.userdata;
using rot.net.command;
using Assets.Scripts.net.model.userdata;
using rot.config;
using rot.net;
using rot.utils;
using rot.main.view;
using rot.main.datamanager;

public class MainQuestExtension : BasePopup {
	public UILabel questTitle;
	public UILabel questDescription;
	public UILabel rewardAmount;
	public UISprite rewardIcon;
	public UISprite rewardBackground;
	public UISlider progress;
	public UILabel progressText;
	public UILabel shortcutCollectBtnText;
	public ButtonView shortcutCollectButton;
	public ButtonView closeArea;
	public UISprite smallQuestStatus;
	public ButtonView showGrandRewardBtn;
	public GrandRewardTableInfo grandQuestExtension;
	public GameObject[] sparks;
	public SerialMainquestChestInfo serialMainquestChestInfo;

	string curShortcut;
	MainQuestData mainQuestData;
	MainQuestStats stats;
	MainQuestConfig mainQuestConfig;
	[HideInInspector]
	public DialogInfos dialogInfos;
	ShowPopupNotifyParameter parameter;

	/// <summary>
	/// Three fixed local positions, one per entry; each is a Vector3 with z at 0.
	/// </summary>
	Vector3[] sparkpos = new Vector3[]{
		new Vector3(54.5f, 18.5f, 0f),
		new Vector3(-44.3f, -20.5f, 0f),
		new Vector3(-44.3f, -20.5f, 0f),
	};
	/// <summary>
	/// True means the main button acts as "go" and navigates to the quest's place; false means it
	/// claims the reward. Show sets it from the quest's progress.
	/// </summary>
	bool isShortcutCollectBtnRole = true;

	protected override void Awake() {
		base.Awake();

		this.shortcutCollectButton.clickSignal.AddListener(this.ExecuteShortcutCollectSignal);
		this.closeArea.clickSignal.AddListener(this.HideMainQuestExtension);
		this.showGrandRewardBtn.clickSignal.AddListener(this.ShowGrandReward);
		NGUITools.SetActive(this.grandQuestExtension.gameObject, false);
	}

	/// <summary>
	/// Removes the same three listeners that Awake added, so button signals do not call into a
	/// destroyed popup.
	/// </summary>
	protected override void OnDestroy() {
		base.OnDestroy();
		this.shortcutCollectButton.clickSignal.RemoveListener(this.ExecuteShortcutCollectSignal);
		this.closeArea.clickSignal.RemoveListener(this.HideMainQuestExtension);
		this.showGrandRewardBtn.clickSignal.RemoveListener(this.ShowGrandReward);
	}

	protected override void onEnable() {
		base.onEnable();
		// Notifies the tutorial system every time the popup is enabled, not only the first time.
		Service.Get<TutorialManager>().Dispatch(TutorialKey.MAIN_QUEST_POPUP);
	}

	/// <summary>
	/// Builds one debug log entry listing the stored current quest, the computed first-attempt
	/// quest, and each quest status's id, progress, completed and claimed flags.
	/// </summary>
	public void AnalyseMainQuestForTesting() {
		string mainquest = string.Empty;
		MainQuestData mainQuestData = Service.Get<UserData>().mainQuestData;

		mainquest = "00000000 AnalyseMainQuestForTesting" +
		"\nUserData.mainQuestData.curQuest: " + mainQuestData.currentQuest +
		"\nfirst attempt get curQuest: " + MainQuestExtension.FirstAttemptGetCurrentQuest(mainQuestData) +
		"\n";

		for (int i = 0; i < mainQuestData.questsStatuses.Length; i++) {
			Assets.Scripts.net.model.userdata.QuestStatus questStatus = mainQuestData.questsStatuses[i];
			mainquest += (i + 1) + "-th quest, id " + questStatus.id +
			" progress:" + questStatus.progress +
			", complete:" + questStatus.completed +
			", claimed:" + questStatus.claimed + "\n";
		}

		DLog.Log(mainquest);
	}

	public void Show(ShowPopupNotifyParameter parameter) {
		this.parameter = parameter;
		this.mainQuestData = Service.Get<UserData>().mainQuestData;
		NGUITools.SetActive(this.gameObject, true);
		NGUITools.SetActive(this.serialMainquestChestInfo.gameObject, false);

		// A completed but unclaimed quest with the lowest id is preferred, so a reward waiting to
		// be collected is shown first.
		int curQuest = MainQuestExtension.FirstAttemptGetCurrentQuest(this.mainQuestData);

		// Only replaces currentQuest when it is not already set; a valid stored quest keeps
		// priority over curQuest.
		if (this.mainQuestData.currentQuest < 0) {
			this.mainQuestData.currentQuest = curQuest;
		}

		if (curQuest < 0) {
			// When nothing is waiting to be claimed and the number of completed quests equals the
			// number of quest statuses, currentQuest is forced to -1 so the out-of-quests branch
			// below runs.
			if (this.IsAllMainQuestFinished(this.mainQuestData)) {
				this.mainQuestData.currentQuest = -1;
			}
		}

		// With no quest left, the fields are reset to empty values, the popup hides and an error
		// popup is shown instead; nothing below runs.
		if (this.mainQuestData.currentQuest < 0) {
			questTitle.text = Localization.Get("OUT_OF_MAINQUEST_TITLE");
			questDescription.text = string.Empty;
			curShortcut = "NONE";
			progress.value = 0;
			progressText.text = "0/0";
			rewardAmount.text = "0";
			Hide();
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get("OUT_OF_MAINQUEST_TEXT"), Localization.Get("OUT_OF_MAINQUEST_CONFIRM"), null, ErrorPopupPriority.DEFAULT));
			return;
		}

		this.mainQuestConfig = Service.Get<ConfigManager>().GetMainQuestConfig();

		this.stats = this.mainQuestConfig.GetMainQuest(this.mainQuestData.currentQuest);

		questTitle.text = Localization.Get(this.stats.localizationName);
		questDescription.text = Localization.Get(this.stats.localizationDescription);

		// The reward type is matched as a string; an unknown type leaves the icon and background
		// as they were. Hero and equipment rewards also show a quality background, and the other
		// types hide it.
		switch (this.stats.rewardType) {
			default:
				break;
			case "Gold":
				Tools.SetIcon(new GiftInfo(GiftType.GOLD, this.stats.rewardConfigId, string.Empty), ref rewardIcon);
				NGUITools.SetActive(rewardBackground.gameObject, false);
				break;
			case "Gem":
				Tools.SetIcon(new GiftInfo(GiftType.GEM, this.stats.rewardConfigId, string.Empty), ref rewardIcon);
				NGUITools.SetActive(rewardBackground.gameObject, false);
				break;
			case "Hero":
				// For heroes and equipment the gift count is fixed at 1 and the config id is
				// passed as a string, so the icon shows the item itself rather than an amount.
				Tools.SetIcon(new GiftInfo(GiftType.HERO, 1, this.stats.rewardConfigId.ToString()), ref rewardIcon);
				NGUITools.SetActive(rewardBackground.gameObject, true);

				int quality = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(this.stats.rewardConfigId).grade;

				rewardBackground.spriteName = Utils.GetHeroQualityBg(quality);
				break;
			case "Equipment":
				Tools.SetIcon(new GiftInfo(GiftType.ITEM, 1, this.stats.rewardConfigId.ToString()), ref rewardIcon);
				NGUITools.SetActive(rewardBackground.gameObject, true);

				EquipmentData equipmentData = new EquipmentData(this.stats.rewardConfigId, 0, 0);
				rewardBackground.spriteName = Utils.GetEquipmentQualityBg(equipmentData.GetConfigId());
				break;
			case "RandomCoupon":
				Tools.SetIcon(new GiftInfo(GiftType.RANDOM_COUPON, 1, this.stats.rewardConfigId.ToString()), ref rewardIcon);
				NGUITools.SetActive(rewardBackground.gameObject, false);
				break;
		}
		Tools.ScaleSpriteMaxSideTo(60, ref rewardIcon);

		rewardAmount.text = "" + this.stats.rewardAmount;

		int completeTimes = GetProgress(this.mainQuestData, this.stats);
		// Multiplying by 1f forces float division, e.g. 3 of 5 gives 0.6 instead of the integer
		// result 0.
		progress.value = 1f * completeTimes / this.stats.requiredTimes;

		progressText.text = "" + completeTimes + "/" + this.stats.requiredTimes;

		GameLog.Log("9999999999 complete times:" + completeTimes + " required " + this.stats.requiredTimes, false);
		GameLog.Log("__________ mainquest comleted: " + this.mainQuestData.completedQuests.Length, false);
		// Progress reaching exactly requiredTimes switches the button to "collect" and turns on
		// the spark effects. GetProgress returns requiredTimes for completed quests, so those
		// always take this branch.
		if (completeTimes == this.stats.requiredTimes) {
			shortcutCollectBtnText.text = LocalizationText.COLLECT;
			isShortcutCollectBtnRole = false;
			for (int i = 0; i < sparks.Length; i++) {
				NGUITools.SetActive(sparks[i], true);
			}
		}
		else {
			shortcutCollectBtnText.text = LocalizationText.GO;
			isShortcutCollectBtnRole = true;
			for (int i = 0; i < sparks.Length; i++) {
				NGUITools.SetActive(sparks[i], false);
			}
		}
		curShortcut = this.stats.shortcut;
		smallQuestStatus.spriteName = GetQuestTypeIconName(this.stats.shortcut);
		Tools.ScaleSpriteMaxSideTo(60, ref smallQuestStatus);
	}

	/// <summary>
	/// Closes the grand reward panel and this popup, then lets the popup queue go on through the
	/// parameter saved in Show.
	/// </summary>
	public void HideMainQuestExtension() {
		NGUITools.SetActive(this.grandQuestExtension.gameObject, false);
		this.Hide();
		this.parameter.onContinueQueue.Execute();
	}

	/// <summary>
	/// Looks up the status whose id matches mainQuestData.currentQuest, not stats. A completed
	/// quest reports requiredTimes whatever its stored progress is. Otherwise the progress is
	/// truncated to int, and a quest with no matching status reports 0.
	/// </summary>
	public static int GetProgress(MainQuestData mainQuestData, MainQuestStats stats) {
		for (int i = 0; i < mainQuestData.questsStatuses.Length; i++) {
			if (mainQuestData.questsStatuses[i].id == mainQuestData.currentQuest) {
				if (mainQuestData.questsStatuses[i].completed) {
					return stats.requiredTimes;
				}
				else {
					return (int)mainQuestData.questsStatuses[i].progress;
				}
			}
		}

		return 0;
	}

	public void ExecuteShortcutCollectSignal() {
		// The popup queue is broken before either branch, so any popup that follows is driven by
		// the navigation or reward flow rather than the queue.
		this.parameter.onBreakQueue.Execute();
		if (isShortcutCollectBtnRole) {
			int ret = -1;
			ret = GetShortCutId();

			DLog.Log("ret: " + ret);
			// -1 means the newer shortCut string gave no target, e.g. "arena" or an unknown
			// prefix, so the older uppercase curShortcut mapping is tried; if that also gives -1
			// nothing happens.
			if (ret == -1) {
				ret = OldGetShortCut();
			}
			
			if (ret >= 0) {
				NGUITools.SetActive(this.grandQuestExtension.gameObject, false);
				this.Hide();
				Service.Get<GoToTakenPlaceManager>().OnClick(ret, null);
			}
		}
		else {
			List<GiftInfo> list = new List<GiftInfo>();
			// Each reward type constant adds one gift with the quest's reward amount; a type
			// matching none of them leaves the list empty.
			if (stats.rewardType == MainQuestStats.GoldReward) {
				list.Add(new GiftInfo(GiftType.GOLD, stats.rewardAmount, string.Empty));
			}

			if (stats.rewardType == MainQuestStats.DiamondReward) {
				list.Add(new GiftInfo(GiftType.GEM, stats.rewardAmount, string.Empty));
			}

			if (stats.rewardType == MainQuestStats.HeroReward) {
				list.Add(new GiftInfo(GiftType.HERO, stats.rewardAmount, stats.rewardConfigId.ToString()));
			}

			if (stats.rewardType == MainQuestStats.EquipmentReward) {
				list.Add(new GiftInfo(GiftType.ITEM, stats.rewardAmount, stats.rewardConfigId.ToString()));
			}

			if (stats.rewardType == MainQuestStats.CouponReward) {
				list.Add(new GiftInfo(GiftType.RANDOM_COUPON, stats.rewardAmount, stats.rewardConfigId.ToString()));
			}

			SignalManager signalManager = Service.Get<SignalManager>();
			int nextMainQuestId = GetNextMainQuestId();

			DLog.Log("90909090 next main quest id: " + nextMainQuestId);

			// With no next quest, only the reward popup is shown. Otherwise a positive first
			// conversation id chains the reward popup to a dialog, and a zero or negative one
			// chains it straight to the next quest's popup. Both chained paths reopen the main
			// quest popup through showMainQuestNotiPopupSignal with the same parameter.
			if (nextMainQuestId < 0) {
				signalManager.showReceiveGiftPopupSignal.Dispatch(list); //single reward
			}
			else {
				int[] dialogIds = this.mainQuestConfig.GetMainQuest(nextMainQuestId).conversationIds;
				// Reads element 0, so the next quest's conversationIds must have at least one
				// entry.
				if (dialogIds[0] > 0) {
					dialogInfos = GetDialogInfos(dialogIds, mainQuestConfig);

					dialogInfos.eventWhenDone = new EventDelegate(() => {
						Service.Get<SignalManager>().showMainQuestNotiPopupSignal.Dispatch(this.parameter);
					});

					signalManager.showReceiveGiftPopupWithDialogSignal.Dispatch(list, signalManager.showDialogPopupSignal, dialogInfos); //single reward + dialog
				}
				else {
					EventDelegate cb = new EventDelegate(() => {
						Service.Get<SignalManager>().showMainQuestNotiPopupSignal.Dispatch(this.parameter);
					});
					signalManager.showReceiveGiftPopupWithFollowedSignal.Dispatch(list, cb, UISfx.EVENT_CLAIM_REWARD); //single reward + single mainQuestPopup
				}
			}
			// The claim signal is sent with the quest being claimed before currentQuest moves on;
			// swapping these two lines would claim the next quest instead. nextMainQuestId may be
			// -1 here, which makes the next Show look for a quest again.
			Service.Get<SignalManager>().sendClaimQuestRewardSignal.Dispatch(mainQuestData.currentQuest);
			mainQuestData.currentQuest = nextMainQuestId;
			Hide();
		}
	}

	/// <summary>
	/// Parses stats.shortCut split on '_'; the first part picks the kind and the part count picks
	/// the form. For example, "tower_3_2" gives GetTowerId(3, 2), a bare "tower" gives the fixed id
	/// 218, and "tower_3" matches no form and gives -1. The numeric parts go through int.Parse,
	/// which throws a FormatException on non-numeric text.
	/// </summary>
	int GetShortCutId() {
		string shortCut = stats.shortCut;
		int shortCutId = -1;
		if (!string.IsNullOrEmpty(shortCut)) {
			string[] shortCutElements = shortCut.Split(Convert.ToChar("_"));
			switch (shortCutElements[0]) {
				case "scenario":
					if (shortCutElements.Length == 1) {
						return 1;
					}
					else if (shortCutElements.Length == 4) {
						return TakenPlaceUtils.GetScenarioId(
							shortCutElements[1],
							int.Parse(shortCutElements[2]),
							int.Parse(shortCutElements[3])
						);
					}
					break;
				case "elite":
					if (shortCutElements.Length == 1) {
						return 626;
					}
					else if (shortCutElements.Length == 4) {
						return TakenPlaceUtils.GetEliteModeId(
							shortCutElements[1],
							int.Parse(shortCutElements[2]),
							int.Parse(shortCutElements[3])
						);
					}
					break;
				case "tower":
					if (shortCutElements.Length == 1) {
						return 218;
					}
					else if (shortCutElements.Length == 3) {
						return TakenPlaceUtils.GetTowerId(
							int.Parse(shortCutElements[1]),
							int.Parse(shortCutElements[2])
						);
					}
					break;
				case "crusade":
					return GoToTakenPlaceManager.CRUSADE;
				case "arena":
					break;
				case "mining":
					return GoToTakenPlaceManager.OFFLINE_MODE;
				case "plunder":
					return GoToTakenPlaceManager.OFFLINE_MODE;
				case "enhance":
					// "enhance_equipment" goes to the equipment place; "enhance" on its own or
					// with any other suffix returns 320, the same id as "combine".
					if (shortCutElements.Length > 1 && shortCutElements[1] == "equipment") {
						return GoToTakenPlaceManager.EQUIPMENT;
					}
					return 320;
				case "combine":
					return 320;
				case "equipitem":
					return GoToTakenPlaceManager.EQUIPMENT;
				default:
					break;
			}

		}

		return shortCutId;
	}

	/// <summary>
	/// Maps the older uppercase shortcut names kept in curShortcut to fixed place ids; "NONE" and
	/// any unlisted name give -1.
	/// </summary>
	int OldGetShortCut() {
		int ret = -1;
		switch (curShortcut) {
			case "SCENARIO":
				ret = 1;
				break;
			case "SHOP":
				ret = 321;
				break;
			case "HERO":
				ret = 320;
				break;
			case "ITEM":
				ret = GoToTakenPlaceManager.EQUIPMENT;
				break;
			case "FRIEND":
				ret = 333;
				break;
			case "TOWER":
				ret = 336;
				break;
			case "ARENA":
				ret = 337;
				break;
			case "SIEGE":
				ret = 335;
				break;
			case "DEFENCE":
				ret = 334;
				break;
			case "ELITE":
				ret = 483;
				break;
			case "CRUSADE":
				ret = GoToTakenPlaceManager.CRUSADE;
				break;
			case "MINING":
				ret = GoToTakenPlaceManager.OFFLINE_MODE;
				break;
			case "LUCKY":
				ret = GoToTakenPlaceManager.SHOP_DRAW;
				break;
			case "NONE":
			default:
				break;
		}

		return ret;
	}

	/// <summary>
	/// Picks the lowest id among quests that are unclaimed, uncompleted and at zero progress. For
	/// example, statuses with ids 12 (progress 0), 10 (progress 2) and 15 (progress 0) give 12.
	/// 2000000000 is a sentinel that becomes -1 when no quest qualifies.
	/// </summary>
	public int GetNextMainQuestId() {
		int nextMainQuestId = 2000000000;

		for (int i = 0; i < mainQuestData.questsStatuses.Length; i++) {
			Assets.Scripts.net.model.userdata.QuestStatus questStatus = mainQuestData.questsStatuses[i];
			if (!questStatus.claimed && !questStatus.completed && questStatus.progress == 0 && questStatus.id < nextMainQuestId) {
				nextMainQuestId = questStatus.id;
			}
		}

		if (nextMainQuestId == 2000000000) {
			nextMainQuestId = -1;
		}

		return nextMainQuestId;
	}

	/// <summary>
	/// Builds one DialogInfo per conversation id, in the array's order, each with the character and
	/// the localized name and line from the quest config.
	/// </summary>
	public static DialogInfos GetDialogInfos(int[] dialogIds, MainQuestConfig mainQuestConfig) {
		DialogInfos dialogInfos = new DialogInfos(null);

		for (int i = 0; i < dialogIds.Length; i++) {
			var conversationStats = mainQuestConfig.GetDialogs(dialogIds[i]);
			dialogInfos.dialogs.Add(new DialogInfo(conversationStats.character, Localization.Get(conversationStats.localizationCharName),
				Localization.Get(conversationStats.localizationDialog)));
		}

		GameLog.Log("8888888888 dialog leng " + dialogInfos.dialogs.Count, false);

		return dialogInfos;
	}

	/// <summary>
	/// Returns the lowest id among quests that are completed but not yet claimed, or -1 if there
	/// are none, using the same sentinel scheme as GetNextMainQuestId.
	/// </summary>
	public static int FirstAttemptGetCurrentQuest(MainQuestData mainQuestData) {
		int curQuest = 2000000000;

		for (int i = 0; i < mainQuestData.questsStatuses.Length; i++) {
			Assets.Scripts.net.model.userdata.QuestStatus questStatus = mainQuestData.questsStatuses[i];
			if (!questStatus.claimed && questStatus.completed && questStatus.id < curQuest) {
				curQuest = questStatus.id;
			}
		}

		if (curQuest == 2000000000) {
			curQuest = -1;
		}

		return curQuest;
	}

	/// <summary>
	/// Compares only the two counts, so it is true whenever the completed list is as long as the
	/// status list.
	/// </summary>
	public bool IsAllMainQuestFinished(MainQuestData mainQuestData) {
		return mainQuestData.completedQuests.Length == mainQuestData.questsStatuses.Length;
	}

	public void ShowGrandReward() {
		// Fills the grand reward panel with the current quest data before making it visible.
		this.grandQuestExtension.Show(this.mainQuestData);
		NGUITools.SetActive(this.grandQuestExtension.gameObject, true);
	}

	/// <summary>
	/// Maps the uppercase shortcut names to quest type sprite names; "NONE" uses the open quest
	/// sprite, and any other unlisted value gives an empty sprite name.
	/// </summary>
	public string GetQuestTypeIconName(string questShortcut) {
		switch (questShortcut) {
			case "SCENARIO":
				return "scenario";
			case "HERO":
				return "hero";
			case "ITEM":
				return "item";
			case "TOWER":
				return "tower";
			case "ARENA":
				return "arena";
			case "CRUSADE":
				return "crusade";
			case "MINING":
				return "mining";
			case "NONE":
				return "openQuest";
			default:
				return string.Empty;
		}
	}
}
