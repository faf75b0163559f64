/*
 * Fills the rent slots. The header shows how many papers the user owns out of the VIP limit. Slots
 * inside the limit show one of the user's own papers, or an empty slot when given null, and slots
 * beyond the limit are hidden.
 */
using Assets.Scripts.net.model.userdata;
using nFury.Assets;
using nFury.Utils.Core;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace rot.main.view
{
    public class GuildInnRentView : MonoBehaviour
    {
        public UILabel label;
        public GameObject container;

        private GuildRentItemView[] slotViews;

        private void Awake()
        {
            // Inactive children are included, so slots that an earlier Show hid are still found
            // and can be shown again.
            slotViews = container.GetComponentsInChildren<GuildRentItemView>(true);
        }

        public void Show()
        {
            HeroPaper[] ownedHeroPapers = GetOwnedHeroPapers();
            int heroPapersLimit = Service.Get<UserData>().vipPrivileges.heroPapers;

            label.text = string.Format(LocalizationText.GUILD_INN_RENT_TITLE, ownedHeroPapers.Length, heroPapersLimit);
            // Example: with a limit of 3, 1 owned paper and 5 slots, slot 0 shows the paper, slots
            // 1 and 2 are empty, and slots 3 and 4 are hidden.
            for (int i = 0; i < slotViews.Length; i++)
            {
                if (i < heroPapersLimit)
                {
                    if (i < ownedHeroPapers.Length)
                    {
                        slotViews[i].Show(ownedHeroPapers[i]);
                    }
                    else
                    {
                        slotViews[i].Show(null);
                    }
                }
                else
                {
                    slotViews[i].Hide();
                }
            }
        }

        /// <summary>
        /// Keeps only the guild's papers whose ownerId equals the current userId, in the guild's
        /// order.
        /// </summary>
        private HeroPaper[] GetOwnedHeroPapers()
        {
            List<HeroPaper> ownedHeroPapers = new List<HeroPaper>();
            HeroPaper[] heroPapers = Service.Get<UserData>().userGuildData.joinedGuild.heroPapers;
            string userId = Service.Get<UserData>().userId;

            for (int i = 0; i < heroPapers.Length; i++)
            {
                if (heroPapers[i].ownerId.Equals(userId))
                {
                    ownedHeroPapers.Add(heroPapers[i]);
                }
            }
            return ownedHeroPapers.ToArray();
        }
    }
}
