/*
 * One row of the guild boss damage ranking: Show activates it, then sets the rank display, damage
 * label and the member's name, level and avatar.
 */
using UnityEngine;

namespace rot.main.view
{
    public class GuildBossDamageRankingItemView : MonoBehaviour
    {
        public UISprite iconRank;
        public UILabel lbRank;
        public UILabel lbLevel;
        public UILabel lbName;
        public UILabel lbDamage;
        public UITexture avatar;

        public GameObject bgLow;
        public GameObject bgHigh;

        public void Show(int rank, long dmg, float percent, string name, int level, string avatarPath)
        {
            NGUITools.SetActive(gameObject, true);
            SetRank(rank);
            SetDamage(dmg, percent);
            SetMemberInfo(name, level, avatarPath);
        }

        public void Hide()
        {
            NGUITools.SetActive(gameObject, false);
        }

        private void SetRank(int rank)
        {
            // Ranks above 3 show the number on the plain background. Ranks up to 3 show a medal
            // sprite named rank plus the number, such as rank2, on the highlighted background, and
            // the number label is cleared.
            if (rank > 3)
            {
                iconRank.spriteName = string.Empty;
                lbRank.text = rank.ToString();

                NGUITools.SetActive(bgLow, true);
                NGUITools.SetActive(bgHigh, false);
            }
            else
            {
                iconRank.spriteName = "rank" + rank.ToString();
                iconRank.MakePixelPerfect();
                lbRank.text = string.Empty;

                NGUITools.SetActive(bgLow, false);
                NGUITools.SetActive(bgHigh, true);
            }
        }

        private void SetDamage(long damage, float percent)
        {
            // The format receives the formatted damage as its first argument and an empty string
            // as its second.
            lbDamage.text = string.Format(LocalizationText.GUILD_RANK_DAMAGE, Utils.NumberFormat((int)damage), string.Empty);
        }

        private void SetMemberInfo(string mName, int mLv, string mAvatar)
        {
            lbName.text = mName;
            lbLevel.text = mLv.ToString();
            Utils.GetAvatar(mAvatar, avatar);
        }
    }
}
