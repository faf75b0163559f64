using UnityEngine;

// One chest of the chest shop (ChestShopPopup: bronze, silver, gold): its prices for one and for ten, the buy-one
// button that turns free while a free chance waits, and its pages of content, the first shown on opening.
public class ChestShopRevealContent2 : MonoBehaviour
{
	public ChestShopPriceView priceOneView;
	public ChestShopPriceView priceTenView;
	public CustomFlashingText customFlashingText;
	public GameObject buy1Free;
	public GameObject buy1Price;
	public GameObject[] contents;

	public void SetPrice(ShopChestData data)
	{
		if (data == null)
		{
			return;
		}
		priceOneView.SetPrice(data.oneGoldPrice, data.oneGemPrice);
		if (priceTenView != null)
		{
			priceTenView.SetPrice(data.tenGoldPrice, data.tenGemPrice);
		}
	}

	public void RevealContent1()
	{
		for (int i = 0; contents != null && i < contents.Length; i++)
		{
			NGUITools.SetActive(contents[i], i == 0);
		}
	}

	public void SetBuy1BtnFree(bool free)
	{
		if (buy1Free != null)
		{
			NGUITools.SetActive(buy1Free, free);
		}
		if (buy1Price != null)
		{
			NGUITools.SetActive(buy1Price, !free);
		}
	}
}
