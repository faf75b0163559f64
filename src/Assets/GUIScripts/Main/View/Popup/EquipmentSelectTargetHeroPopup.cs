/*
 * Popup for picking which hero to equip. Show opens the hero inventory as the EQUIPMENT_SELECTHERO
 * list with a DungeonHeroGradeComparer. UpdateData then shows the target hero's equipment and
 * model preview. Because UpdateData reads the target hero from EquipmentDataManager each time,
 * calling it after a selection change refreshes both.
 */
using UnityEngine;
using drataTo.Utils;
using rot.main.datamanager;

public class EquipmentSelectTargetHeroPopup : BasePopup {
	public AbstractInventoryView inventoryView;
	public GameObject btn_close;
	public GameObject model;
	private EquipmentView[] equipmentViews;
	/// <summary>
	/// Shared top model root from GameStaticData; OnDisable deactivates it so the model hides along
	/// with the popup.
	/// </summary>
	private GameObject Game_modelRoot;

	protected override void Awake() {
		base.Awake();
		equipmentViews = GetComponentsInChildren<EquipmentView>(true);
		Game_modelRoot = Core.Service.Get<GameStaticData>().GetTopModel();
		UIEventListener.Get (btn_close).onClick += Hide;
	}
	protected override void onEnable() {
		base.onEnable();
	}

	protected override void OnDisable() {
		base.OnDisable();
		NGUITools.SetActive (Game_modelRoot, false);
	}
	
	public virtual void Show() {
		NGUITools.SetActive (gameObject, true);
		Core.Service.Get<SignalManager>().showInventoryPopupSignal.Dispatch(new ShowInventoryParameter(inventoryView, CollectType.HERO, InventoryType.EQUIPMENT_SELECTHERO, new DefaultGetCollectDataRule(), new DungeonHeroGradeComparer(null, Purpose.SCENARIO_1)));
		UpdateData();
	}

	private void Hide(GameObject o) {
		Hide ();
	}

	public void UpdateData () {
		UpdateEquipmentView();
		DelayUpdateModel();
	}

	private void UpdateEquipmentView() {
		EquipmentDataManager equipmentDataManager = Core.Service.Get<EquipmentDataManager>();
		HeroCollectData heroCollectData = Core.Service.Get<UserCollectData>().GetHeroCollectData(equipmentDataManager.GetTargetHero());
		for (int i = 0 ; i < equipmentViews.Length ;i++) {
			// View i shows the equipment in slot i, so the hero's equipmentIDs needs at least as
			// many entries as there are equipment views.
			int equipId = heroCollectData.equipmentIDs[i];
			EquipmentCollectData equipmentCollectData = Core.Service.Get<UserCollectData>().GetEquipmentCollectData(equipId);
			equipmentViews[i].Show(equipmentCollectData); 
		}
	}

	private void DelayUpdateModel() {
		EquipmentDataManager equipmentDataManager = Core.Service.Get<EquipmentDataManager>();
		HeroCollectData heroCollectData = Core.Service.Get<UserCollectData>().GetHeroCollectData(equipmentDataManager.GetTargetHero());
		Utils.LoadModelReview (heroCollectData.GetHeroData (), model, Game_modelRoot, new ModelPreviewCollider(), 0.85f, false, -1f, true);
	}
}
