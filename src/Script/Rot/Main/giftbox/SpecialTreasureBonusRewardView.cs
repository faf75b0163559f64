/*
 * Shows the bonus ticket of a treasure pack. The coupon id is looked up in the random coupon
 * config, and the coupon's star list and type fill the two labels.
 */
using drataTo.Utils.Core;
using UnityEngine;

namespace rot.main.giftbox
{
    public class SpecialTreasureBonusRewardView : MonoBehaviour
    {
        public UILabel lb_star;
        public UILabel lb_rewardType;

        public void Show(int randomCouponId)
        {
            NGUITools.SetActiveSelf(this.gameObject, true);

            RandomCouponConfig randomCouponConfig = Service.Get<ConfigManager>().GetRandomCouponConfig();
            CouponInfo couponInfo = randomCouponConfig.GetCouponInfoById(randomCouponId);

            // Only a coupon whose type is exactly "Hero" gets the hero ticket text; any other type
            // gets the equipment ticket text.
            string type = couponInfo.type == "Hero" ?
                LocalizationText.SPECIAL_TREASURE_POPUP_PACK_HERO_TICKET : LocalizationText.SPECIAL_TREASURE_POPUP_PACK_EQUIPMENT_TICKET;

            this.lb_star.text = this.GetStar(couponInfo.star);
            this.lb_rewardType.text = type;
        }

        /// <summary>
        /// Joins the star values with a tilde, each followed by icon_star: [3, 5] gives
        /// 3icon_star~5icon_star, [4] gives 4icon_star, and an empty list gives an empty string.
        /// </summary>
        private string GetStar(System.Collections.Generic.List<int> grade)
        {
            string str = string.Empty;
            if (grade.Count > 0)
            {
                str = grade[0] + "icon_star";
                for (int i = 1; i < grade.Count; i++)
                {
                    str += "~" + grade[i] + "icon_star";
                }
            }

            return str;
        }

        public void Hide()
        {
            NGUITools.SetActiveSelf(gameObject, false);
        }
    }
}
