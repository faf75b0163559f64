/*
 * Opens the hero purchase confirmation popup with the injected shop product and
 * Signal<ISFSObject>, both passed unchanged. The overrides set the prefab path and inject name.
 */
using rot.command.signal;
using rot.config;
using Sfs2X.Entities.Data;
using strange.extensions.signal.impl;

namespace rot.command
{
	public class ShowHeroBuyConfirmPopupCmd : BaseShowPopupCmd
	{
		[Inject]
		public ShopItemProductInfo product { get; set; }

		[Inject]
		public Signal<ISFSObject> signal { get; set; }


        public override void Execute()
        {
            HeroBuyConfirmPopup popup = GetInstance<HeroBuyConfirmPopup>();
            popup.Show(product, signal);
        }

		protected override string GetAssetPath() 
		{
			return "GUIPrefabs/Popup/HeroBuyConfirmPopup";
		}

		protected override string GetInjectName() 
		{
			return "HeroBuyConfirmPopup";
		}
	}
}
