/*
 * Shows the rank-up gold cost a frame after enabling and on each update signal. Its OK button
 * checks the player's gold before opening the rank-up confirmation.
 */
using drataTo.Utils;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using System.Collections;
using UnityEngine;

public class EquipmentRankUpGoldView : View {

	public UILabel lb_gold;
	public GameObject btn_ok;

	void Awake() {
		UIEventListener.Get(btn_ok).onClick += RankUp;
	}

	void OnEnable() {
		RotCoroutiner.StartCoroutine(Delay());
	}

	private IEnumerator Delay() {
		yield return null;
		if (NGUITools.GetActive(gameObject)) {
			UpdateData();
		}
	}

	public void UpdateData() {
		// Unity's overloaded bool check returns here when this component has been destroyed but
		// the signal still calls it.
		if (!this) {
			return;
		}
		if (Core.Service.Get<EquipmentDataManager>().CanRankUp()) {
			// The cost label changes only while rank-up is possible; otherwise it keeps its
			// previous text.
			lb_gold.text = Utils.NumberFormat(Core.Service.Get<EquipmentDataManager>().GetEquipmentRankUpGold());
		}
	}
	
	private void RankUp(GameObject o) {
		if (Core.Service.Get<EquipmentDataManager>().CanRankUp()) {
			int rankUpCost = Core.Service.Get<EquipmentDataManager>().GetEquipmentRankUpGold();
			// A negative result means too little gold. For example, 500 gold against a cost of 800
			// gives -300 and instead asks whether to open the gold tab of the chest shop.
			int enough = Core.Service.Get<UserData>().gold - rankUpCost;
			if (enough < 0) {
					EventDelegate eventDelegate = new EventDelegate(() => {
						Core.Service.Get<SignalManager>().quickShowChestSignal.Dispatch(DrawShopTab.Gold, new EventDelegate());
					});
					Core.Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(string.Empty, LocalizationText.NOT_ENOUGH_GOLD, null, eventDelegate, LocalizationText.NO, LocalizationText.YES));
				return;
			}
			Core.Service.Get<SignalManager>().showEquipmentRankUpConfirmPopupSignal.Dispatch();
		} else {
			GameLog.Log ("Can't rank up");
		}
	}
}
