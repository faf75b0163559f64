/*
 * Implements the popup for buying a release-hero material in a chosen quantity. Awake asks
 * SignalManager to instantiate a quantity panel inside bought_container, finds that panel, and
 * wires the close and confirm buttons. Show stores the material id and refreshes the labels, the
 * buy status and the list of drop places. The panel's change callback keeps count and the cost
 * label in step with the chosen quantity. Confirm dispatches a buy request for count pieces, or an
 * error popup when count is zero; OnBuySuccess plays the float-up effects and re-shows the popup
 * with fresh data.
 */
using UnityEngine;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net.model.send;

namespace rot.main.releaseNewHero {
	public class ReleaseNewHeroMaterialPurchasePopup : BasePopup {
		public UISprite sp_icon;
		public UILabel lb_name;
		public UILabel lb_available;
		public UILabel lb_desc1;
		public UILabel lb_desc2;
		public UILabel lb_cost;
		public UITable table_whereToGet;
		public UITable table_desc;
		public GameObject bought_container;
		public GameObject btn_confirm;
		public GameObject btn_close;
		public ReleaseNewHeroFloatUpFx materialFx;
		public ReleaseNewHeroFloatUpFx gemFx;

		private int materialId;
		private BoughtItemPanel boughtItem;
		private ReleaseNewHeroMaterialWhereToGetView[] whereToGetViews;
		private int count;


		protected override void Awake () {
			base.Awake ();

			// The next line searches the children for the BoughtItemPanel created through this
			// signal, so the lookup depends on the panel being in the hierarchy by the time
			// Dispatch returns. At this point materialId is still 0.
			Service.Get<SignalManager>().instantiateBoughtPanelSignal.Dispatch(bought_container, GetBoughtPanelParameter());
			boughtItem = GetComponentInChildren<BoughtItemPanel>();
			// Passing true includes rows that are inactive at startup; the rows are collected only
			// here, in Awake.
			whereToGetViews = table_whereToGet.GetComponentsInChildren<ReleaseNewHeroMaterialWhereToGetView>(true);
			UIEventListener.Get(btn_close).onClick += Hide;
			UIEventListener.Get(btn_confirm).onClick += Bought;

		}

		public void Show(int materialId){
			NGUITools.SetActiveSelf(gameObject, true);
			this.materialId = materialId;
			UpdateData();
			CheckStatus();
			CheckWhereToGet();
		}

		/// <summary>
		/// Fills the pre-built rows in order with the material's drop places and hides rows beyond
		/// places.Count; places beyond the number of rows are not shown. For example, 4 rows and 2
		/// places show rows 0 and 1 and hide rows 2 and 3.
		/// </summary>
		void CheckWhereToGet(){
			List<ReleaseNewHeroDataManager.MaterialDropPlace> places = DataManager.GetMaterialDropPlaces(this.materialId);
			for (int i = 0; i < whereToGetViews.Length; i++) {
				if(i < places.Count){
					whereToGetViews[i].Show(places[i]);
				}else{
					whereToGetViews[i].Hide();
				}
			}
			table_whereToGet.Reposition();
		}

		/// <summary>
		/// With DISABLE, the availability label stays visible while the confirm button is hidden
		/// and buying in the panel is disabled. With HAS_MAXPURCHASE, only the availability label
		/// is hidden and buying stays enabled.
		/// </summary>
		void CheckStatus(){
			ReleaseNewHeroDataManager.MaterialBuyStatus status = DataManager.GetBuyStatus(materialId);
			bool enable = status != ReleaseNewHeroDataManager.MaterialBuyStatus.DISABLE;
			NGUITools.SetActiveSelf(lb_available.gameObject, status != ReleaseNewHeroDataManager.MaterialBuyStatus.HAS_MAXPURCHASE);
			NGUITools.SetActiveSelf(btn_confirm, enable);
			boughtItem.EnableBuy(enable);
		}

		void UpdateData(){
			ReleaseNewHeroMaterialInfo materialInfo = DataManager.GetMaterialInfo(this.materialId);
			lb_name.text = Utils.GetReleaseNewHeroMaterialName(materialInfo.id);

			int maxBuy = DataManager.GetMaterialMaxBuyToday(materialId);
			int maxPurchase = DataManager.GetMaterialMaxBuy(materialId);
			// Shows the daily and overall limits in parentheses through the localized format, with
			// maxBuy as {0} and maxPurchase as {1}.
			lb_available.text = "(" + string.Format(LocalizationText.AVAILABLE_TO_DAY, maxBuy, maxPurchase) + ")";
			lb_desc1.text = Localization.Get(materialInfo.localizeDesc1);
			lb_desc2.text = Localization.Get(materialInfo.localizeDesc2);
			Utils.GetRelaseHeroMaterialIcon(this.materialId, sp_icon);
			// Re-applies the panel parameters so its limit follows this material's daily maximum;
			// Awake built the first set while materialId was still 0.
			boughtItem.Setup(GetBoughtPanelParameter());
			MakeIconPixelPerfect(sp_icon, 80);
			table_desc.Reposition();
		}

		/// <summary>
		/// Builds the quantity panel settings from the material's daily maximum, the values 1 and
		/// 10, and a callback. The callback stores the chosen value in count and sets the cost
		/// label to value times the per-piece cost; for example, 3 pieces at 50 each show 150. It
		/// then repositions the enclosing table so the new label width is laid out.
		/// </summary>
		private SetupBoughtPanelParameter GetBoughtPanelParameter(){
			int maxBuyToday = DataManager.GetMaterialMaxBuyToday(materialId);
			BoughtItemPanel.OnChangeValue onChangeValue = delegate(int value) {
				UITable layout = NGUITools.FindInParents<UITable>(lb_cost.gameObject);
				lb_cost.text = (value * DataManager.GetMaterBuyCostPerPiece(materialId)).ToString();
				count = value;
				layout.Reposition();
			};
			return new SetupBoughtPanelParameter(maxBuyToday, 1, 10, onChangeValue);
		}

		/// <summary>
		/// Fetches the data manager from the service locator on each access instead of holding a
		/// reference.
		/// </summary>
		private ReleaseNewHeroDataManager DataManager {
			get {return Service.Get<ReleaseNewHeroDataManager>();}
		}

		/// <summary>
		/// Sizes the sprite to its native size, then scales it to maxSize wide while keeping its
		/// aspect ratio. If it ends up taller than maxSize, it is rescaled to maxSize high instead.
		/// For example, native 40x100 with maxSize 80 becomes 80x200, then 32x80.
		/// </summary>
		private void MakeIconPixelPerfect(UISprite sprite, int maxSize) {
			sprite.MakePixelPerfect();
			sprite.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
			sprite.width = maxSize;
			if(sprite.height > maxSize) {
				sprite.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
				sprite.height = maxSize;
			}
		}

		/// <summary>
		/// count is set only by the quantity panel callback. The request carries the product of the
		/// current event and material, with count sent as a string.
		/// </summary>
		void Bought(GameObject o){
			if(count > 0){
				ShopReleaseNewHeroMaterialProduct product = DataManager.GetProduct(DataManager.GetEventId(), materialId);
				SendBuyItem sendBuyItem = new SendBuyItem(product.id, count.ToString());
				Service.Get<SignalManager>().sendBuyItemSignal.Dispatch(sendBuyItem);
			}else{
				Service.Get<SignalManager>().showErrorPopupSignal.Dispatch( new ErrorPopupParameter(LocalizationText.RELEASE_NEW_HERO_BUY_ERROR_1, 
				                                                                                    LocalizationText.OK, 
				                                                                                    null, 
				                                                                                    ErrorPopupPriority.DEFAULT));
			}
		}

		/// <summary>
		/// The material effect shows the current count and the gem effect the current text of
		/// lb_cost; both are read before Show refreshes the popup.
		/// </summary>
		public void OnBuySuccess(){
			Utils.GetRelaseHeroMaterialIcon(this.materialId, materialFx.icon);
			MakeIconPixelPerfect(materialFx.icon, 30);
			materialFx.Play("+" + count);
			gemFx.Play("-" + lb_cost.text);
			Show(this.materialId);
			SoundManager.Get().PlaySfx(UISfx.RELEASE_HERO_BOUGHT, false, false);
			
		}

	}
}
