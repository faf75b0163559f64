/*
 * Runs a 16-slot roulette popup. Awake builds each slot's item, highlight and claim views once.
 * Show and Refresh redraw labels, buttons, slots and the collected-reward row from the user's
 * slot-machine data and the config. Button handlers send spin or reset requests through
 * SignalManager and block input; Refresh lifts that block. DoSpin takes the id of the reward to
 * land on, counts the steps, and runs the Roll coroutine to animate the highlight. PlayClaimEffect
 * then flies the prize into the collected row, shows it and refreshes. Slot positions are rotated
 * by rouletteStartIndex, which is kept in PlayerPrefsX so the layout stays the same across
 * sessions.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using rot.config;
using rot.main.view;
using rot.main.datamanager;
using drataTo.Utils.Core;
using Assets.Scripts.net.model.userdata;

public class SlotMachinePopup : BasePopup {
	/// <summary>
	/// The loops rely on this count in several ways. InitRoulette reads exactly this many children
	/// of rouletteContainer, Refresh indexes this many rewards, and ResetSlots flips it as 8 pairs.
	/// </summary>
	private const int NUMBER_OF_ITEMS = 16;

	public UITexture bg;
	public GameObject btnStart;
	public GameObject btnFree;
	public GameObject btnReset;
	public GameObject btnHelp;
	public GameObject btnBuyToken;
	public GameObject disableBtn;
	public GameObject rouletteContainer;
	public GameObject rewardContainer;
	public UILabel lbTotalToken;
	public UILabel lbCost;
	public UILabel lbTimeRemain;
	public UILabel lbReward;
	public UILabel lbEventTime;
	public Transform curMark;
	public AnimationCurve rollCurve;
	/// <summary>
	/// Together with minDeltaTime, this scales the pause between highlight steps in GetDeltaTime.
	/// </summary>
	public float maxDeltaTime = 0.25f;
	public float minDeltaTime = 0.01f;
	/// <summary>
	/// minLap and maxLap form an inclusive range of full circuits added to each spin in
	/// CalculateSteps.
	/// </summary>
	public int minLap = 5;
	public int maxLap = 7;

	private SlotMachineItemView[] rewardViews;
	private SlotMachineItemView[] itemViews;
	private SlotMachineSlotEffectView[] slotEffects;
	private UpgradeConsumeMaterialEffectView[] claimEffects;
	private SlotMachineItemView rewardClaimEffectView;

	/// <summary>
	/// This is the rotation offset: reward i of the period is drawn in slot (rouletteStartIndex +
	/// i) mod 16.
	/// </summary>
	private int rouletteStartIndex;
	/// <summary>
	/// This is the slot the highlight currently sits on. Roll advances it, CalculateSteps counts
	/// from it, and PlayClaimEffect clears it.
	/// </summary>
	private int curItemIndex;
	private int spinRemain;
	private int sessionRemain;
	/// <summary>
	/// A cost of 0 means a free spin is used. Refresh sets this value and StartRoulette reads it.
	/// </summary>
	private int curCost;

	protected override void Awake() {
		base.Awake();

		EventDelegate.Callback exitCallback = () => {
			BackPopup();
		};

		// When CheckIsShowExitConfirm holds, leaving first asks for confirmation and only the
		// confirm button runs exitCallback.
		EventDelegate EDExitCallback = new EventDelegate(()=> {
			if (CheckIsShowExitConfirm()) {
                Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(null, LocalizationText.SLOT_MACHINE_EXIT_CONFIRM, null, new EventDelegate(exitCallback), LocalizationText.CANCEL_UPCASE,LocalizationText.CONFIRM_UPCASE));
				return;
			}
			exitCallback();
		});

        Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(new InstantiateUserResourcesPanelParameter(gameObject, new UpdateType[] { UpdateType.GOLD, UpdateType.GEM }, LocalizationText.SLOT_MACHINE, EDExitCallback, UserResourcesLeftCornerType.None));

		RotTextureTools.OnGetTextureSuccess onGetTextureSuccess = (Texture texture) => { bg.mainTexture = texture; };
        Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_HERO_AND_ITEM, onGetTextureSuccess);
		
		UIEventListener.Get(btnStart).onClick += StartRoulette;
		UIEventListener.Get(btnFree).onClick += StartRoulette;
		UIEventListener.Get(btnReset).onClick += Reset;
		UIEventListener.Get(btnHelp).onClick += OpenHelp;
		UIEventListener.Get(btnBuyToken).onClick += BuyToken;

		// Slot views must exist before Show calls Refresh, so they are built here once.
		InitRoulette();
	}

	public void Show() {
		NGUITools.SetActive(gameObject, true);

		InitEventInfo();

		Refresh();
	}

	public void DoSpin(int id) {
		NGUITools.SetActive(curMark.gameObject, true);
		StartCoroutine(Roll(CalculateSteps(id)));
	}

	#region button
	private void StartRoulette(GameObject o) {
		// luckyCoin is stored as a string and parsed on every click. int.Parse throws if it is not
		// an integer string.
		if (curCost <= int.Parse(Service.Get<UserData>().slotMachineData.luckyCoin)) {
			//If curCost = 0, use free spin
            Service.Get<SignalManager>().sendSlotMachineDoSpinSignal.Dispatch();
            // Input stays blocked until a hide signal arrives; Refresh dispatches one at its end.
            Service.Get<SignalManager>().showBlockInputPopupSignal.Dispatch(new EventDelegate());
		}
		else {
			// The player lacks coins, so the confirm button opens the token purchase popup instead
			// of spinning.
			EventDelegate del_Buy = new EventDelegate(()=> {
				BuyToken(o);
			});
            Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(null, LocalizationText.NOT_ENOUGH_LUCKY_COIN, null, del_Buy, LocalizationText.CANCEL, LocalizationText.BUY_MORE_UPCASE));
		}
	}

	private void Reset(GameObject o) {
		// A reset is allowed only while the sessions used today are below the daily maximum.
		if (Service.Get<ConfigManager>().GetConstantConfig().slotMachineMaxSessionPerDay > Service.Get<UserData>().slotMachineData.sessionsCountOfDay) {
			EventDelegate del = new EventDelegate (() => {
                Service.Get<SignalManager>().sendSlotMachineResetOngoingSessionSignal.Dispatch();
                Service.Get<SignalManager>().showBlockInputPopupSignal.Dispatch(new EventDelegate());
			});
			Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch (new ConfirmPopupParameter (null, LocalizationText.SLOT_MACHINE_RESET_CONFIRM, null, del, LocalizationText.CANCEL_UPCASE, LocalizationText.CONFIRM_UPCASE));
		} else {
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch (new ErrorPopupParameter (LocalizationText.SLOT_MACHINE_OUT_OF_RESET, LocalizationText.OK, null));
		}
	}

	private void OpenHelp(GameObject o) {
        Service.Get<SignalManager>().showSlotMachineRulePopupSignal.Dispatch();
	}

	private void BuyToken(GameObject o) {
        Service.Get<SignalManager>().showBuySlotMachineTokenPopupSignal.Dispatch();
	}

	#endregion

	private void InitEventInfo() {
		EventInfo eventInfo = rot.tools.gameEvent.GameEventTool.GetEventInfo (rot.tools.gameEvent.GameEventType.WheelOfFortune);
		// Only the text before the first space of each bound is shown, for example the date part
		// of a "date time" string.
		lbEventTime.text = eventInfo.from.Split(' ')[0] + " - " + eventInfo.to.Split(' ')[0];
	}

	private void InitRoulette() {
		// A value of -1 means no offset has been stored yet. Random.Range with int bounds excludes
		// the maximum, so the offset is 0 to 15.
		rouletteStartIndex = PlayerPrefsX.GetInt("rouletteStartIndex", -1);
		if (rouletteStartIndex < 0) {
			rouletteStartIndex = UnityEngine.Random.Range(0, NUMBER_OF_ITEMS);
			PlayerPrefsX.SetInt("rouletteStartIndex", rouletteStartIndex);
		}
		
		curItemIndex = 0;

		itemViews = new SlotMachineItemView[NUMBER_OF_ITEMS];
		slotEffects = new SlotMachineSlotEffectView[NUMBER_OF_ITEMS];
		claimEffects = new UpgradeConsumeMaterialEffectView[NUMBER_OF_ITEMS];

		GameObject item = Resources.Load("GUIPrefabs/SlotMachine/SlotMachineItem") as GameObject;
		GameObject selectionEff = Resources.Load("GUIPrefabs/SlotMachine/SMSlotEffectView") as GameObject;
		GameObject claimEff = Resources.Load("GUIPrefabs/SlotMachine/SMClaimEffectView") as GameObject;
		Transform itemContainer = rouletteContainer.transform;

		for (int i = 0; i < NUMBER_OF_ITEMS; i++) {
			GameObject slotObj = itemContainer.GetChild(i).gameObject;

			GameObject itemObj = NGUITools.AddChild(slotObj, item);
			itemViews[i] = itemObj.GetComponent<SlotMachineItemView>();

			GameObject selectionObj = NGUITools.AddChild(slotObj, selectionEff);
			slotEffects[i] = selectionObj.GetComponent<SlotMachineSlotEffectView>();

			GameObject claimEffObj = NGUITools.AddChild(slotObj, claimEff);
			claimEffects[i] = claimEffObj.GetComponent<UpgradeConsumeMaterialEffectView>();
		}

		GameObject rewardClaimEffectViewObj = NGUITools.AddChild(gameObject, item);
		rewardClaimEffectView = rewardClaimEffectViewObj.GetComponent<SlotMachineItemView>();
		// Slot 0's claim effect starts out holding the shared reward view. PlayClaimEffect later
		// assigns that view to whichever slot wins.
		claimEffects[0].SetMainEffect(rewardClaimEffectViewObj);

		// Passing true also collects inactive children, so hidden reward-row entries are included.
		rewardViews = rewardContainer.GetComponentsInChildren<SlotMachineItemView>(true);

		NGUITools.SetActive(curMark.gameObject, false);
	}

	/// <summary>
	/// Rerolls and saves the rotation, moves the highlight back to slot 0, and animates the board
	/// with the new layout.
	/// </summary>
	public void Reset() {
		rouletteStartIndex = UnityEngine.Random.Range(0, NUMBER_OF_ITEMS);
		PlayerPrefsX.SetInt("rouletteStartIndex", rouletteStartIndex);
		curItemIndex = 0;
		NGUITools.SetActive(curMark.gameObject, false);
		StartCoroutine(ResetSlots());
	}

	public void Refresh() {
		SlotMachineData slotMachineData = Service.Get<UserData>().slotMachineData;
		rot.config.SlotMachineConfig slotMachineConfig = Service.Get<ConfigManager>().GetSlotMachineConfig();
		SlotMachineRewardInfo[] rewards = slotMachineConfig.GetRewardsByPeriod(slotMachineData.sessionData.GetOngoingSession().period);
		int[] receivedRewards = slotMachineData.sessionData.GetOngoingSession().receivedRewards;

		// For example, a maximum of 10 spins and a spinCount of 3 give spinRemain 7. Refresh uses
		// 0 or less to show only the disabled button.
		spinRemain = Service.Get<ConfigManager>().GetConstantConfig().slotMachineMaxSpinPerSession - slotMachineData.sessionData.GetOngoingSession().spinCount;
		sessionRemain = Service.Get<ConfigManager>().GetConstantConfig().slotMachineMaxSessionPerDay - slotMachineData.sessionsCountOfDay;

		// While free spins remain, the cost is 0. Otherwise it is the fee for the next spin
		// number, so after 2 spins the fee for spin 3 is used.
		curCost = slotMachineData.freeSpinRemainingOfDay > 0 ? 0 : slotMachineConfig.GetSpinFee(slotMachineData.sessionData.GetOngoingSession().spinCount + 1);

		lbTotalToken.text = slotMachineData.luckyCoin;
		lbTimeRemain.text = string.Format (LocalizationText.SLOT_MACHINE_RESET_REMAIN, sessionRemain);
		lbReward.text = string.Format (LocalizationText.SLOT_MACHINE_COLLECTED_TITLE, spinRemain);
		lbCost.text = "" + curCost;

		// Exactly one of start, free or disabled is active: start for paid spins, free for cost 0,
		// disabled when no spins remain.
		NGUITools.SetActive(btnStart, spinRemain > 0 && curCost > 0);
		NGUITools.SetActive(btnFree, spinRemain > 0 && curCost == 0);
		NGUITools.SetActive(disableBtn, spinRemain <= 0);

		// With an offset of 13, reward 5 maps to 18, which wraps to slot 2. Claimed rewards are
		// drawn empty so Roll skips them.
		for (int i = 0; i < NUMBER_OF_ITEMS; i++) {
			int itemIndex = rouletteStartIndex + i;
			if (itemIndex >= NUMBER_OF_ITEMS) itemIndex -= NUMBER_OF_ITEMS;
			itemViews[itemIndex].Show(CheckRewardClaimed(rewards[i].id, receivedRewards) ? null : rewards[i]);
		}

		// The collected row lists rewards in the order received; any extra views are shown empty.
		for (int i = 0; i < rewardViews.Length; i++) {
			rewardViews[i].Show(i < receivedRewards.Length ? slotMachineConfig.GetRewardById(receivedRewards[i]) : null);
		}

		for (int i = 0; i < claimEffects.Length; i++) {
			claimEffects[i].Reset();
		}

        // This ends the input block started by StartRoulette, the reset confirmation or
        // ResetSlots.
        Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
	}

	private bool CheckRewardClaimed(int id, int[] receivedRewards) {
		for (int i = 0; i < receivedRewards.Length; i++) {
			if (id == receivedRewards[i]) {
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Flips slots in pairs from both ends inward (0 and 15, 1 and 14, and so on), each pair half a
	/// reset duration apart. It calls Refresh while the slots are flipped, then flips them back.
	/// </summary>
	private IEnumerator ResetSlots() {
		for (int i = 0; i < 8; i++) {
			itemViews[i].Reset(true);
			itemViews[NUMBER_OF_ITEMS - i - 1].Reset(true);
			yield return new WaitForSeconds(itemViews[i].GetResetDuration() / 2);
		}

		yield return new WaitForSeconds(itemViews[0].GetResetDuration() / 2);

		// Refresh draws the new rotation while the slots are turned away. Because it also hides
		// the input block, the next line blocks input again for the reverse flip.
		Refresh();

        Service.Get<SignalManager>().showBlockInputPopupSignal.Dispatch(new EventDelegate());
		for (int i = 0; i < 8; i++) {
			itemViews[i].Reset(false);
			itemViews[NUMBER_OF_ITEMS - i - 1].Reset(false);
			yield return new WaitForSeconds(itemViews[i].GetResetDuration() / 2);
		}

		yield return new WaitForSeconds(itemViews[0].GetResetDuration() / 2);
        Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
	}

	private bool CheckIsShowExitConfirm() {
		EventInfo eventInfo = rot.tools.gameEvent.GameEventTool.GetEventInfo (rot.tools.gameEvent.GameEventType.WheelOfFortune);
		// The exit warning is shown only in the event's last day while the player still holds
		// lucky coins.
		double day = Utils.GetEventRemainingTotalDays (eventInfo);
        return day < 1 && Service.Get<UserData>().slotMachineData.GetLuckyCoin() > 0;
	}

	/// <summary>
	/// Counts only available slots, because Roll skips claimed ones. If the target id is not found,
	/// the target stays at index 0.
	/// </summary>
	private int CalculateSteps(int targetId) {
		int targetIndex = 0;
		for (int i = 0; i < NUMBER_OF_ITEMS; i++) {
			if (itemViews[i].GetID() == targetId) {
				targetIndex = i;
				break;
			}
		}

		// PlayClaimEffect treats the last received reward as the one just won. If the list already
		// holds it, 16 minus lap equals the slots available before this spin, so each lap is one
		// full circuit.
		int lap = Service.Get<UserData>().slotMachineData.sessionData.GetOngoingSession().receivedRewards.Length - 1;
		// The +1 is the step onto the target itself. With every slot available, the highlight on
		// slot 0 and 5 laps, this gives 5*16+1 = 81 before the extra steps.
		int steps = UnityEngine.Random.Range(minLap, maxLap + 1) * (NUMBER_OF_ITEMS - lap) + 1;
		//add extra steps for not claimed reward
		for (int i = curItemIndex + 1; i < NUMBER_OF_ITEMS; i++) {
			if (itemViews[i].IsAvailable()) {
				steps++;
			}
		}

		for (int i = 0; i < targetIndex; i++) {
			if (itemViews[i].IsAvailable()) {
				steps++;
			}
		}

		return steps;
	}

	/// <summary>
	/// Each step moves to the next available slot after wrapping, plays the tick sound and
	/// highlight, and moves the marker, pausing longer or shorter according to the curve.
	/// </summary>
	private IEnumerator Roll(int totalSteps) {
		int step = 0;
		while (true) {
			step++;

			if (step > totalSteps) { //reach the target
				break;				
			}
			
			curItemIndex = GetNextSlotIndex();
			while (!itemViews[curItemIndex].IsAvailable()) {
				curItemIndex = GetNextSlotIndex();
			}

			SoundManager.Get().PlaySfx(UISfx.WOF_NODE,false,false);
			slotEffects[curItemIndex].PlaySelection();
			curMark.localPosition = itemViews[curItemIndex].GetPosition();

			yield return new WaitForSeconds(GetDeltaTime(step, totalSteps));
		}
		
		// Once the final step lands, the claim animation runs and its callback shows the prize
		// popup and redraws the popup.
		EventDelegate del = new EventDelegate(() => {
			ShowReward();
			Refresh();
		});
		StartCoroutine(PlayClaimEffect(del));
	}

	/// <summary>
	/// The curve is sampled at step/totalSteps from 0 to 1. With the defaults, a curve value of 1
	/// gives 0.25*0.01 = 0.0025 s and 0 gives 0.2525 s, so higher curve values mean faster steps.
	/// </summary>
	private float GetDeltaTime(int step, int totalSteps) {
		float curveTime = rollCurve.Evaluate((float)step / totalSteps);
		return maxDeltaTime * (1f + minDeltaTime - curveTime);
	}

	private int GetNextSlotIndex() {
		// Slot 15 wraps back to 0.
		int index = curItemIndex < (NUMBER_OF_ITEMS - 1) ? curItemIndex + 1 : 0;
		return index;
	}

	private void ShowReward() {
		List<GiftInfo> gifts = new List<GiftInfo>();
		// The gift is built from the slot the highlight stopped on.
		gifts.Add(Utils.ConvertItemToGift(itemViews[curItemIndex].GetItemData()));

		SoundManager.Get().PlaySfx(UISfx.WOF_REWARD,false,false);
        Service.Get<SignalManager>().showCollectGiftPopupSignal.Dispatch(new CollectGiftParameter(gifts, LocalizationText.CONGRATS_YOU_GOT, LocalizationText.ITEM_SENT_TO_MAIL, null, false));
	}

	/// <summary>
	/// Hides the marker, plays the slot's final tween and waits for it. It then empties the slot
	/// and loads the newest received reward into the shared view. Finally it flies that view to the
	/// reward-row entry at the same position as the reward in the received list, and the callback
	/// runs when the effect ends.
	/// </summary>
	private IEnumerator PlayClaimEffect(EventDelegate callback) {
		NGUITools.SetActive(curMark.gameObject, false);

		slotEffects[curItemIndex].PlayFinal();
		yield return new WaitForSeconds(slotEffects[curItemIndex].GetFinalEffDuration());

		SlotMachineData data = Service.Get<UserData>().slotMachineData;
		SlotMachineConfig config = Service.Get<ConfigManager>().GetSlotMachineConfig();
		int[] receivedRewards = data.sessionData.GetOngoingSession().receivedRewards;
		itemViews[curItemIndex].Show(null);
		rewardClaimEffectView.Show(config.GetRewardById(receivedRewards[receivedRewards.Length - 1]));
		
		claimEffects[curItemIndex].SetMainEffect(rewardClaimEffectView.gameObject);
		claimEffects[curItemIndex].SetCallback(callback);
		claimEffects[curItemIndex].Play(rewardViews[receivedRewards.Length - 1].transform.position);
	}
}
