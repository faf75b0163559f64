using System.Collections.Generic;
using drataTo.Utils.Core;
using strange.extensions.mediation.impl;

namespace rot.main.view
{
	// One hero chest of the draw shop (0 bronze, 1 silver, 2 gold): the price of one and of ten draws, and the free
	// draws left; refreshed whenever a chest purchase changes the shop (OnRefreshChestShopSignal).
	public class NewDrawShopCardView : View
	{
		public int chestIndex;
		public UILabel oneGoldPriceLb;
		public UILabel oneGemPriceLb;
		public UILabel tenGoldPriceLb;
		public UILabel tenGemPriceLb;
		public UILabel freeChanceLb;

		protected override void Start()
		{
			base.Start();
			Refresh();
		}

		public void Refresh()
		{
			List<ShopChestData> chests = Service.Get<ShopGeneralData>().chestShopData;
			if (chestIndex < 0 || chestIndex >= chests.Count || chests[chestIndex] == null)
			{
				return;
			}
			ShopChestData chest = chests[chestIndex];
			oneGoldPriceLb.text = Utils.NumberFormat(chest.oneGoldPrice);
			oneGemPriceLb.text = Utils.NumberFormat(chest.oneGemPrice);
			tenGoldPriceLb.text = Utils.NumberFormat(chest.tenGoldPrice);
			tenGemPriceLb.text = Utils.NumberFormat(chest.tenGemPrice);
			freeChanceLb.text = chest.numOfFreeChanceLeft + "/" + chest.totalNumOfFreeChance;
			NGUITools.SetActive(freeChanceLb.gameObject, chest.totalNumOfFreeChance > 0);
		}
	}
}
