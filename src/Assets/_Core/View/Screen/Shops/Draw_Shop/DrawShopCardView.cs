using drataTo.Utils.Core;
using rot.config;
using rot.main.shopsignals;
using strange.extensions.mediation.impl;
using UnityEngine;
using rot.main.datamanager;

namespace rot.main.view
{
	// One chest card of the draw shop: the chest's name and price (gold or gem); a tap on the card asks to open it.
	public class DrawShopCardView : View
	{
		public int chestId;
		public UILabel nameLb;
		public UILabel priceLb;
		public UISprite currencyIcon;
		public ButtonView buyBtn;

		public ShopItemProductInfo GetProductInfo()
		{
			return Service.Get<ConfigManager>().GetChestShopConfig().GetChestShopProductInfo(chestId);
		}

		public void Show(ShopItemProductInfo info)
		{
			if (info == null)
			{
				return;
			}
			nameLb.text = Localization.Get(info.name);
			bool byGold = info.gold > 0;
			priceLb.text = (byGold ? info.gold : info.gem).ToString();
			currencyIcon.spriteName = byGold ? "gold" : "gem";
		}

		protected override void Start()
		{
			base.Start();
			Show(GetProductInfo());
		}

		void OnClick()
		{
			Service.Get<SignalManager>().onOpenDrawShopCardSignal.Dispatch();
		}
	}
}
