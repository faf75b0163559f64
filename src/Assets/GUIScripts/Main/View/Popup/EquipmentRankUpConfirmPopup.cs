/*
 * Confirmation popup for ranking up the manager's main equipment. Awake sets the fixed note and
 * wires both buttons, and Show activates the popup. Confirming hides the popup, then sends the
 * rank-up request with the main equipment ID; cancelling only hides it.
 */
using drataTo.Utils;
using rot.main.datamanager;
using UnityEngine;

public class EquipmentRankUpConfirmPopup : BasePopup {

	public NewEquipmentView mainEquipment;
	public UISprite bg_quality;
	public UISprite icon;
	public UISprite sp_star;
	public rot.main.view.PropertyInfoView mainStats;
	public UILabel targetStats;
	public UILabel statsTittle;
	public UILabel mainName;
	public UILabel targetName;
	public UILabel lb_note;
	public GameObject btn_rankUp;
	public GameObject btn_cancel;

	protected override void Awake() {
		base.Awake();
		Init();
		UIEventListener.Get(btn_rankUp).onClick += Confirm;
		UIEventListener.Get(btn_cancel).onClick += Cancel;
	}
	
	private void Init() {
		lb_note.text = LocalizationText.RANKUP_CONFIRM_NOTE;
	}

	public void Show() {
		NGUITools.SetActive(gameObject, true);
		ShowStatsMain();
	}

	private void ShowStatsMain() {
	}

	private EquipmentCollectData GetEquipmentCollectData() {
		EquipmentDataManager equipmentDataManager = Core.Service.Get<EquipmentDataManager>();
		return Core.Service.Get<UserCollectData> ().GetEquipmentCollectData (equipmentDataManager.GetEquipmentMain());
	}

	private void Confirm(GameObject o) {
		Hide();
		// The ID is read from the manager at click time, so it is whatever the main equipment is
		// at that moment.
		Core.Service.Get<SignalManager>().sendEquipmentRankUpSignal.Dispatch(Core.Service.Get<EquipmentDataManager>().GetEquipmentMain());
	}

	private void Cancel(GameObject o) {
		Hide();
	}
}
