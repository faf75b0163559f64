/*
 * Runs the enhance screen for the manager's main equipment. One frame after enabling, it loads the
 * item, its user hero and the stats, and each completed enhance refreshes the same widgets.
 * UpdateInfo compares the current data with the data kept from its previous call and with a
 * next-level preview, so rises since the last refresh stand out. The mediator calls
 * OnEnhanceSuccess on the server reply and OnCompleted when the progress finishes.
 */
using drataTo.Utils;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using System.Collections;
using UnityEngine;

namespace rot.main.view {
    public class EquipmentEnhanceView : View {

		public UILabel lb_name;
		public UILabel lb_type;
		public UILabel lb_preEnhance;
		public UILabel lb_postEnhance;
		public UILabel lb_chance;
		public UITable table;
		public EnhanceGoldView enhanceGoldView;
		public NewEquipmentView equipmentView;
		public HeroAvatarView heroAvatarView;
		public UIProgressBar progressBar;
		public GameObject btn_enhance;
		public GameObject btn_close;
		public GameObject btn_enhanceMax;
		public GameObject wg_heroUse;
		public GameObject[] gemSocket;
		public GameObject propertyContainer;
		public GameObject refreshObj;
		public GameObject maxObj;

		private EquipmentCollectData equipmentCollectData;
		/// <summary>
		/// Set in Delay to the loaded data, so the first UpdateInfo compares the item with itself
		/// and highlights nothing. UpdateInfo replaces it after each comparison.
		/// </summary>
		private EquipmentData previousEquipmentData;
		private EquipmentEnhancePropertyView[] propertyViews;

		protected override void Awake() {
			base.Awake();
			UIEventListener.Get(btn_close).onClick += Close;
			UIEventListener.Get(btn_enhanceMax).onClick += EnhanceMax;
			UIEventListener.Get(refreshObj).onClick += ClickRefresh;
			propertyViews = propertyContainer.GetComponentsInChildren<EquipmentEnhancePropertyView>(true);
		}
		
		private void OnEnable() {
			RotCoroutiner.StartCoroutine(Delay());
		}

		private IEnumerator Delay() {
			// Waits one frame, then does nothing if the screen was deactivated in the meantime.
			yield return null;
			if (NGUITools.GetActive(gameObject)) {
				UserCollectData userCollectData = Core.Service.Get<UserCollectData>();
				EquipmentDataManager equipmentDataManager = Core.Service.Get<EquipmentDataManager>();
				equipmentCollectData = userCollectData.GetEquipmentCollectData(equipmentDataManager.GetEquipmentMain());
				EquipmentData equipmentData = equipmentCollectData.GetEquipmentData();
				previousEquipmentData = equipmentData;
				lb_name.text = Utils.GetEquipmentName (equipmentData.GetConfigId ());
				lb_type.text = Utils.GetEquipmentType (equipmentData.GetConfigId ());
				// -1 means no hero uses the item, and the hero avatar widget stays hidden.
				bool hasUser = equipmentCollectData.GetCurrentHeroUse() != -1;
				NGUITools.SetActive(wg_heroUse, hasUser);
				if (hasUser) {
					HeroCollectData heroCollectData = userCollectData.GetHeroCollectData(equipmentCollectData.GetCurrentHeroUse());
					heroAvatarView.Show(heroCollectData.ID);
				}
				UpdateInfo();
				
				ActivateEnhance(true);
				Core.Service.Get<SignalManager>().resetEnhanceMaterialSignal.Dispatch();
			}
		}

		public void UpdateInfo() {
			Core.Service.Get<SignalManager>().resetEnhanceMaterialSignal.Dispatch();
			EquipmentData current = equipmentCollectData.GetEquipmentData();
			// Same config at enhanceLv + 1; for example, +3 gives a +4 preview for the first stat.
			EquipmentData future = new EquipmentData(current.GetConfigId(), -1, current.enhanceLv + 1);
			equipmentView.Show(current);
			CheckMaxLevel();
			ShowRate();
			ShowStats(EquipmentTools.GetStats(current), EquipmentTools.GetStats(previousEquipmentData), EquipmentTools.GetStats(future));
			previousEquipmentData = current;
			// Socket widget i shows only when the item has socket i.
			for (int i = 0; i < gemSocket.Length; i++) {
				NGUITools.SetActive(gemSocket[i], equipmentCollectData.HasSocket(i));
			}
		}

		public void CheckMaxLevel() {
			bool maxLevel = Core.Service.Get<EquipmentDataManager>().IsMaxEnchantLevel();
			bool canRankUp = Core.Service.Get<EquipmentDataManager>().CanRankUp();
			NGUITools.SetActive(enhanceGoldView.gameObject, !maxLevel);
			// At max enchant level, the gold cost and stat table are hidden and the max widgets
			// shown instead.
			NGUITools.SetActive(btn_enhanceMax, maxLevel);
			NGUITools.SetActiveSelf(maxObj, maxLevel);
			NGUITools.SetActiveSelf(table.gameObject, !maxLevel);
		}
 
		public void OnEnhanceSuccess(rot.main.signals.OnEnhanceResponseParameters param) {
			Core.Service.Get<SignalManager>().onEnhanceProgressActivatedSignal.Dispatch(param.success);
			ActivateEnhance(false);
		}
		
		public void OnCompleted() {
			UpdateInfo();
			ActivateEnhance(true);
		}
		
		private void Close(GameObject o) {
			Core.Service.Get<SignalManager>().changeEquipmentInventoryStateSignal.Dispatch(EquipmentInventoryState.EQUIP);
		}

		private void EnhanceMax(GameObject o) {
			Core.Service.Get<SignalManager>().showWarningPopupSignal.Dispatch(LocalizationText.EQUIPMENT_ENHANCE_MAX_WARNING);
		}

		private void ClickRefresh(GameObject o) {
			ActivateEnhance(true);
			UpdateInfo();
		}

		private void ShowStats(EquipmentPropertyInfo[] propertyInfos, EquipmentPropertyInfo[] prePropertyInfos, EquipmentPropertyInfo[] futurePropertyInfos) {
			for (int i = 0; i < propertyViews.Length; i++) {
				if (i < propertyInfos.Length) {
					// Only the first stat compares the next-level preview with the current value
					// and shows an arrow. The others compare the current value with the previous
					// refresh and pass showChange false, so a rise only colors the value. Views
					// beyond the stat count get null and hide.
					if (i == 0) {
						propertyViews[i].SetPropertyEnhance(futurePropertyInfos[i], propertyInfos[i]);
					} else {
						propertyViews[i].SetPropertyEnhance(propertyInfos[i], prePropertyInfos != null && i < prePropertyInfos.Length ? prePropertyInfos[i] : null, false);
					}
				} else {
					propertyViews[i].SetPropertyEnhance(null);
				}
			}
		}

		private void ShowRate() {
			int level = equipmentCollectData.enhanceLv;
			int grade = equipmentCollectData.GetEquipmentData().GetGrade();
			EquipmentEnhanceStats stats = Core.Service.Get<ConfigManager>().GetEquipmentEnhanceConfig().GetEquipmentEnhanceStats(level, grade);
			// With no config entry for this level and grade, both labels keep their old text.
			if (stats == null)  {
				return;
			}
			// For example, enhanceLv 3 shows "+3" and "+4".
			lb_preEnhance.text = "+" + equipmentCollectData.enhanceLv;
			lb_postEnhance.text = "+" + (equipmentCollectData.enhanceLv + 1);
		}

		private void ActivateEnhance(bool value) {
			NGUITools.SetActiveSelf(refreshObj, false);
			// false sets the active sprite while an enhance runs, and true restores the normal
			// one; the refresh widget is hidden either way.
			btn_enhance.GetComponent<UISprite>().spriteName = value ? "btn_bg" : "btn_bg_active";
		}
    }
}
