/*
 * Shows one guild inn rental slot: either an empty slot with an add button, or a rented hero with
 * its coin progress, rented time and call-back cooldown. Show picks between the two by whether the
 * HeroPaper is null. The rented-hero texts are computed once per Show and do not tick on their
 * own. The add button asks for the hero-selection view, and the call button dispatches a call-back
 * request with the paper's id.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

namespace rot.main.view
{
    public class GuildRentItemView : MonoBehaviour
    {
        public GameObject emptyContainer;
        public GameObject callContainer;
        public GameObject addBtn;
        public GameObject callBtn;
        public UISprite heroIcon;
        public UISprite starIcon;
        public UILabel lbCoin;
        public UILabel lbBorrow;
        public UILabel lbTime;
        private HeroPaper heroPaper;

        private void Awake()
        {
            UIEventListener.Get(addBtn).onClick += Add;
            UIEventListener.Get(callBtn).onClick += Call;
        }

        public void Show(HeroPaper heroPaper)
        {
            this.heroPaper = heroPaper;
            NGUITools.SetActive(this.gameObject, true);

            NGUITools.SetActive(emptyContainer, !HasHero());
            NGUITools.SetActive(callContainer, HasHero());
            if (HasHero())
            {
                // Hire price info is looked up by the grade of this built HeroData.
                HeroData data = new HeroData(heroPaper.hero.configId, 1, 0);
                GuildInnHirePriceInfo info = Service.Get<ConfigManager>().GetGuildConfig().GetHireInfo(data.grade);
                // Earned coins stop at limitTimes hires. With guildCoinAcquire 10 and limitTimes
                // 5, 3 hires show 30/50 and 7 hires show 50/50.
                lbCoin.text = info.guildCoinAcquire * (heroPaper.hiringCount > info.limitTimes ? info.limitTimes : heroPaper.hiringCount) + "/" + info.guildCoinAcquire * info.limitTimes;
                lbTime.text = string.Format(LocalizationText.GUILD_INN_RENT_RENTED_TIME, Utils.LongTimeToString(Utils.GetDeltaTimeUtc(heroPaper.registrationTimeInSeconds), 1, 0, false));
                ShowCd();
                ShowHero(data);
            }
        }

        public void Hide()
        {
            NGUITools.SetActive(this.gameObject, false);
        }

        bool HasHero()
        {
            return heroPaper != null;
        }

        void ShowCd()
        {
            long cooldown = Service.Get<ConfigManager>().GetConstantConfig().guildInnRentCooldown;
            // Once the elapsed time reaches the cooldown, the label is cleared. Before that it
            // shows the remainder, so a cooldown of 3600 with 600 elapsed shows 3000.
            if (Utils.GetDeltaTimeUtc(heroPaper.registrationTimeInSeconds) >= cooldown)
            {
                lbBorrow.text = string.Empty;
            }
            else
            {
                string borrowCD = Utils.LongTimeToString(cooldown - Utils.GetDeltaTimeUtc(heroPaper.registrationTimeInSeconds), 1, 0, false);
                lbBorrow.text = string.Format(LocalizationText.GUILD_INN_RENT_COOLDOWN, borrowCD);
            }
        }

        void ShowHero(HeroData data)
        {
            heroIcon.spriteName = Utils.GetHeroIcon(data.HeroAdvanceStats, heroIcon);
            starIcon.spriteName = Utils.GetStarIcon(data.grade);
            starIcon.MakePixelPerfect();
        }

        void Add(GameObject o)
        {
            Service.Get<SignalManager>().showGuildInnSelectTargetHeroSignal.Dispatch();
        }

        void Call(GameObject o)
        {
            // Reads heroPaper.id, so this needs Show to have received a non-null paper.
            Service.Get<SignalManager>().sendCallHeroBackSignal.Dispatch(heroPaper.id);
        }
    }
}
