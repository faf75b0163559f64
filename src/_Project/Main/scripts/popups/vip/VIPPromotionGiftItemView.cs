/*
 * Fills one promotion gift slot. The shared display shows the gift first, then its quality
 * background is overwritten. Heroes use the grade from their advance stats, and items wrap their
 * equipment config id in an EquipmentData with zero values. Other gift types keep the background
 * the display set.
 */
using drataTo.Utils.Core;
using rot.config;
using UnityEngine;

namespace rot.main.view
{
	public class VIPPromotionGiftItemView : MonoBehaviour
	{
		public ReciveGiftItemView display;

        public void Show(GiftInfo giftInfo)
        {
            NGUITools.SetActive(gameObject, true);

            display.Show(giftInfo);

            switch (giftInfo.type)
            {
                case GiftType.HERO:
                    HeroAdvanceStats advanceStats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(giftInfo.GetConfigId());
                    display.bg_quality.spriteName = Utils.GetHeroQualityBg(advanceStats.grade, display.bg_quality);
                    break;
                case GiftType.ITEM:
                    EquipmentData equipmentData = new EquipmentData(giftInfo.GetEquipmentConfigId(), 0, 0);
                    display.bg_quality.spriteName = Utils.GetEquipmentQualityBg(equipmentData.GetConfigId(), display.bg_quality);
                    break;
            }

        }

        public void Hide()
        {
            NGUITools.SetActive(gameObject, false);
        }
	}
}
