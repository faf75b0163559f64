using UnityEngine;

// The price of one buy of a chest: in gold or in gems (the chest asks one of them, the other is 0), or a note
// instead of it ("free" while a free chance waits).
public class ChestShopPriceView : MonoBehaviour
{
	public UILabel lb_price;
	public UISprite sp_gold;
	public UISprite sp_gem;
	public UILabel lb_note;

	public void SetPrice(int goldPrice, int gemPrice)
	{
		SetPrice(goldPrice, gemPrice, string.Empty);
	}

	public void SetPrice(int goldPrice, int gemPrice, string note)
	{
		bool hasNote = !string.IsNullOrEmpty(note);
		bool inGold = goldPrice > 0;
		if (lb_price != null)
		{
			NGUITools.SetActive(lb_price.gameObject, !hasNote);
			lb_price.text = Utils.NumberFormat(inGold ? goldPrice : gemPrice);
		}
		if (sp_gold != null)
		{
			NGUITools.SetActive(sp_gold.gameObject, !hasNote && inGold);
		}
		if (sp_gem != null)
		{
			NGUITools.SetActive(sp_gem.gameObject, !hasNote && !inGold);
		}
		if (lb_note != null)
		{
			NGUITools.SetActive(lb_note.gameObject, hasNote);
			lb_note.text = hasNote ? Localization.Get(note) : string.Empty;
		}
	}
}
