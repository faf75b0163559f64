/*
 * Card for one hero offered for borrowing in the guild. Show fills the price and owner, then the
 * hero icon, stars, name, level and enhancement from the stored collect data's hero. Clicking the
 * card dispatches that stored collect data to open the guild hero info popup.
 */
using drataTo.Utils.Core;
using rot.main.guild;
using UnityEngine;
using rot.main.datamanager;

namespace rot.main.view
{
    public class GuildBorrowItemView : MonoBehaviour
    {
        public UISprite heroIcon;
        public UISprite starIcon;
        public UILabel lbCoin;
        public UILabel lbName;
        public UILabel lbOwner;
        public UILabel lbLevel;
        public UILabel lbEnhance;
        /// <summary>
        /// Kept from the last Show so a click opens the hero currently shown.
        /// </summary>
        private HeroCollectData collectData;

        private void Awake()
        {
            UIEventListener.Get(this.gameObject).onClick += this.ViewHero;
        }

        public void Show(GuildBorrowItemData data)
        {
            NGUITools.SetActive(this.gameObject, true);
            this.lbCoin.text = data.price.ToString();
            this.collectData = data.collectData;
            this.lbOwner.text = string.Format(LocalizationText.GUILD_INN_BORROW_OWNER, data.ownerName);
            ShowHero(collectData.GetHeroData());
        }

        public void Hide()
        {
            NGUITools.SetActive(this.gameObject, false);
        }

        private void ShowHero(HeroData data)
        {
            heroIcon.spriteName = Utils.GetHeroIcon(data.HeroAdvanceStats, heroIcon);
            starIcon.spriteName = Utils.GetStarIcon(data.grade);
            // Sizes the star sprite to the sprite chosen for the hero's grade.
            starIcon.MakePixelPerfect();

            lbName.text = Utils.GetHeroFullName(data.HeroAdvanceStats);
            lbLevel.text = Utils.GetHeroLv(data);
            lbEnhance.text = Utils.GetHeroEnchant(data);
        }

        private void ViewHero(GameObject o)
        {
            Service.Get<SignalManager>().showGuildHeroInfoPopupSignal.Dispatch(collectData);
        }
    }
}
