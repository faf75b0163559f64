/*
 * Displays one material's icon and the amount owned against the amount required, and opens the
 * purchase popup for that material when the plus button is pressed. Show must run before the
 * button is used, because Plus dispatches the stored material id.
 */
using UnityEngine;
using drataTo.Utils.Core;

namespace rot.main.releaseNewHero {
	public class ReleaseNewHeroMaterialView : strange.extensions.mediation.impl.View {

		public UISprite icon;
		public UILabel lb_amount;
		public GameObject btn_plus;
		private int materialId;

		protected override void Awake () {
			base.Awake ();
			UIEventListener.Get(btn_plus).onClick += Plus;
		}

		public void Show(int materialId){
			this.materialId = materialId;
			ReleaseNewHeroMaterialInfo materialInfo = DataManager.GetMaterialInfo(materialId);
			Utils.GetRelaseHeroMaterialIcon(this.materialId, icon);
			icon.MakePixelPerfect();

			int amountRequire = DataManager.GetMaterialAmountRequireToExchange(materialId);
			// Số nguyên liệu user có
			int userHad = DataManager.GetMaterialQuantity(materialId);
			// The owned count turns red when it is below the requirement: 3 of 5 shows the 3 in
			// red, while 5 of 5 stays plain.
			string format = (userHad >= amountRequire) ? "{0}/{1}" : "[FD0000]{0}[-]/{1}";
			lb_amount.text = string.Format(format, userHad, amountRequire);
		}

		void Plus(GameObject o){
			Service.Get<ReleaseNewHeroSignalManager>().showReleaseNewHeroMaterialPuchasePopupSignal.Dispatch(this.materialId);
		}

		private ReleaseNewHeroDataManager DataManager {
			get {return Service.Get<ReleaseNewHeroDataManager>();}
		}

	}
}
