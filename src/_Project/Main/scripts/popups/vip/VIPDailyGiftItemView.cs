/*
 * Fills one daily gift slot. The item goes through the shared display. A random coupon also shows
 * its coupon name in `label1`, blanks the quantity, shows `obj1` and hides the star background.
 * Any other type clears `label1` and hides `obj1`.
 */
using rot.net.model;
using UnityEngine;

namespace rot.main.view
{
    public class VIPDailyGiftItemView : MonoBehaviour
	{
        public ItemInfoDisplayView display;
        public UILabel label1;
        public GameObject obj1;

        public void Show(ItemInfo data)
        {
            NGUITools.SetActive(gameObject, true);

            display.Show(data);

            switch (data.type)
            {
                case ItemInfo.Type.RandomCoupon:
                    label1.text = Utils.GetRandomCouponName(data.GetConfigId());
                    display.quantity.text = string.Empty;
                    NGUITools.SetActive(obj1, true);
                    NGUITools.SetActive(display.starBG, false);
                    break;
                default:
                    label1.text = string.Empty;
                    NGUITools.SetActive(obj1, false);
                    break;

            }
        }

        public void Hide()
        {
            NGUITools.SetActive(gameObject, false);
        }
    }
}
