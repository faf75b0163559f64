/*
 * Runs the two-of-a-kind event popup: a grid of cards from the user's event map, a row of rewards
 * from the event config, a final reward and a progress line. Awake loads the banner and background
 * textures, creates the resources panel and instantiates one card view per map item and one reward
 * view per preload reward. Refresh, which Show also calls, rewrites the progress text and then
 * re-runs Setup on every card, recording newly matched pairs on the reward entries before
 * displaying them.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.main.datamanager;
using rot.main.view;
using rot.net;
using rot.tools.gameEvent;
using UnityEngine;

public class TwoOfAKindPopup : BasePopup
{
	public UITexture bannerTexture;
	public UITexture bg;
	public UILabel lbRemainTime;
	public UILabel lbProgress;
	public GameObject btnHelp;
	public GameObject cardContainer;
	public GameObject rewardContainer;
	public GameObject objCompleted;
	public TOAKRewardView finalReward;

	private TOAKCardView[] cardViews;
	private TOAKRewardView[] rewardViews;

	protected override void Awake() 
	{
		base.Awake();
		UIEventListener.Get(btnHelp).onClick += OpenRule;
        RotTextureTools.OnGetTextureSuccess onGetSuccess = (texture) =>
        {
            bannerTexture.mainTexture = texture;
        };
		Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BANNER_TOAK, onGetSuccess);

		RotTextureTools.OnGetTextureSuccess onGetSuccess2 = (texture) =>
        {
            bg.mainTexture = texture;
        };
        Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_HERO_AND_ITEM, onGetSuccess2);

		// InitCards runs only here, so the number of card and reward views follows the map and
		// config as they were at Awake.
		InitResourcesPanel();
		InitCards();
	}

	void OpenRule(GameObject o)
	{
		Service.Get<SignalManager>().showTOAKRulePopupSignal.Dispatch();
	}

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
		Refresh();
	}

	public void Refresh()
	{
		UpdateProgress();
		UpdateCards();
	}

	private void InitResourcesPanel()
	{
		EventDelegate onBack = new EventDelegate(() =>
		{
			BackPopup(null);
		});

		var param = new InstantiateUserResourcesPanelParameter(gameObject,
			new UpdateType[] { UpdateType.GEM, UpdateType.GOLD, UpdateType.CLOVER },
			LocalizationText.TWO_OF_A_KIND, onBack, UserResourcesLeftCornerType.None);
		Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(param);
	}

	private void InitCards()
	{
		var cardViewPrefab = Resources.Load("GUIPrefabs/Event/TOAKCardView") as GameObject;
		var rewardViewPrefab = Resources.Load("GUIPrefabs/Event/TOAKRewardView") as GameObject;

		var twoOfAKindConfig = Service.Get<ConfigManager>().GetEventTwoOfAKindConfig();
		var preloadRewards = twoOfAKindConfig.GetPreloadRewards();

		var map = Service.Get<UserData>().eventData.twoOfAKindData.map;
		for (int i = 0; i < map.items.Length; i++)
		{
			var obj = NGUITools.AddChild(cardContainer, cardViewPrefab);
			var script = obj.GetComponent<TOAKCardView>();
		}

		for (int i = 0; i < preloadRewards.Length; i++)
		{
			var obj = NGUITools.AddChild(rewardContainer, rewardViewPrefab);
			var script = obj.GetComponent<TOAKRewardView>();
		}

		cardContainer.GetComponent<UITable>().Reposition();
		rewardContainer.GetComponent<UITable>().Reposition();

		// Views are collected after creation, inactive ones included, in hierarchy order, which is
		// the order they were added.
		cardViews = cardContainer.GetComponentsInChildren<TOAKCardView>(true);
		rewardViews = rewardContainer.GetComponentsInChildren<TOAKRewardView>(true);
	}

	private void UpdateCards()
	{
		var twoOfAKindConfig = Service.Get<ConfigManager>().GetEventTwoOfAKindConfig();
		var preloadRewards = twoOfAKindConfig.GetPreloadRewards();

		var map = Service.Get<UserData>().eventData.twoOfAKindData.map;
		for (int i = 0; i < map.items.Length; i++)
		{
			// Map order is 1-based, so view i shows the item with order i+1.
			var mapItem = map.GetItemByOrder(i + 1);
			cardViews[i].Setup(i, mapItem);

			if (mapItem.matched)
			{
				UpdateRewardStatus(preloadRewards, mapItem);
			}
		}

		bool allMatched = true;
		// With no preload rewards the loop never runs and allMatched stays true.
		for (int i = 0; i < preloadRewards.Length; i++)
		{
			if (preloadRewards[i].flippedId < 0)
			{
				allMatched = false;
			}
			rewardViews[i].Show(preloadRewards[i]);
		}

		if (allMatched)
		{
			// Called on every Refresh while all rewards are matched.
			twoOfAKindConfig.SetFinalRewardReceived();
		}

		finalReward.Show(twoOfAKindConfig.GetFinalReward());
		NGUITools.SetActive(objCompleted, allMatched);
	}

	private void UpdateProgress()
	{
		var eventInfo = GameEventTool.GetEventInfo(GameEventType.TwoOfAKind);
		var remainDays = Utils.GetEventRemainingTotalDays(eventInfo);
		lbRemainTime.text = string.Format(LocalizationText.TOAK_REMAINING_TIME, (int)remainDays);

		var data = Service.Get<UserData>().eventData.twoOfAKindData;
		var constant = Service.Get<ConfigManager>().GetConstantConfig();
		// Example: a maximum of 3 flips a day, a rate of 2 and 1 acquired today give 6 as the
		// third value and 2 as the fourth.
		lbProgress.text = string.Format(LocalizationText.TOAK_PROGRESS_CONTENT,
			data.flipChance, data.GetScenarioClear(),
			constant.eventTwoOfAKindMaxFlipChancePerDay * constant.eventTwoOfAKindScenarioToFlipChanceRate,
			constant.eventTwoOfAKindMaxFlipChancePerDay - data.flipChanceAcquiredToday);
	}

	void UpdateRewardStatus(rot.config.TOAKReward[] rewards, MapItem matchedItem)
	{
		var config = Service.Get<ConfigManager>().GetEventTwoOfAKindConfig();
		var card = config.GetCardById(matchedItem.cardId);

		int rewardId = card.rewardId;

		// A reward already holding this flipId ends the scan, so repeated refreshes never claim a
		// second reward; otherwise the first unclaimed reward with the card's rewardId is claimed.
		// For rewards A and B, both id 5 and flippedId -1, flipId 7 sets A to 7, and a later call
		// with flipId 7 stops at A, leaving B at -1.
		for (int i = 0; i < rewards.Length; i++)
		{
			if (rewards[i].flippedId == matchedItem.flipId)
			{
				break;
			}
			else if (rewards[i].flippedId < 0 && rewards[i].id == rewardId)
			{
				rewards[i].flippedId = matchedItem.flipId;
				break;
			}
		}
	}
}
