/*
 * Opens the coupon purchase confirmation popup and passes it the injected product info and
 * Signal<ISFSObject> unchanged. The two overrides give the base class its prefab path and inject
 * name.
 */
using rot.config;
using Sfs2X.Entities.Data;
using strange.extensions.signal.impl;

namespace rot.command
{
	public class ShowCouponBuyConfirmPopupCmd : BaseShowPopupCmd
	{
		[Inject] public ShopItemProductInfo product { get; set; }

		[Inject] public Signal<ISFSObject> signal { get; set; }
		
		public override void Execute()
		{
			CouponBuyConfirmPopup popup = GetInstance<CouponBuyConfirmPopup>();
			popup.Show(product, signal);
		}

		protected override string GetAssetPath() 
		{
			return "GUIPrefabs/Popup/CouponBuyConfirmPopup";
		}

		protected override string GetInjectName() 
		{
			return "CouponBuyConfirmPopup";
		}
	}
}
