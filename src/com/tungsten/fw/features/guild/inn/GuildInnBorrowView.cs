/*
 * Turns every hero paper in the joined guild into a borrowable entry with a price and an owner
 * name, then hands the list to GuildInnWrapContent as rows of two. The wrap content calls
 * GetRowData to fill each row as it scrolls. Show must run first, because borrowData starts empty
 * and GetRowData returns nothing until then.
 */
using Assets.Scripts.net.model.userdata;
using nFury.Assets;
using nFury.Utils.Core;
using rot.main.datamanager;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace rot.main.view
{
    public class GuildInnBorrowView : MonoBehaviour
    {
        private const int ITEM_PER_ROW = 2;

        public UILabel label;
        public GuildInnWrapContent wrapContent;

        private List<GuildBorrowItemData> borrowData = new List<GuildBorrowItemData>();

        private void Awake()
        {

        }

        public void Show()
        {
            HeroPaper[] heroes = Service.Get<UserData>().userGuildData.joinedGuild.heroPapers;

            label.text = string.Format(LocalizationText.GUILD_INN_BORROW_TITLE, heroes.Length);

            borrowData = GetBorrowList(heroes);

            // Ceiling division: 5 items give 2 + 1 = 3 rows, 4 items give 2 rows, and 0 items give
            // 0 rows.
            int rowCount = borrowData.Count / ITEM_PER_ROW + (borrowData.Count % ITEM_PER_ROW != 0 ? 1 : 0);
            wrapContent.Setup(this, borrowData, rowCount);
        }

        /// <summary>
        /// Row r covers items 2r and 2r+1. When the item count is odd, the last row holds one item,
        /// and a row beyond the end returns an empty list.
        /// </summary>
        public List<GuildBorrowItemData> GetRowData(int rowId)
        {
            List<GuildBorrowItemData> rowData = new List<GuildBorrowItemData>();
            for (int i = 0; i < ITEM_PER_ROW; i++)
            {
                int id = rowId * ITEM_PER_ROW + i;
                if (id < borrowData.Count) rowData.Add(borrowData[id]);
            }
            return rowData;
        }

        private List<GuildBorrowItemData> GetBorrowList(HeroPaper[] _heroes)
        {
            List<GuildBorrowItemData> _list = new List<GuildBorrowItemData>(_heroes.Length);
            for (int i = 0; i < _heroes.Length; i++)
            {
                Hero hero = _heroes[i].hero;
                HeroCollectData data = new HeroCollectData();
                // The display data is built from the hero's config id and level, and its enchant
                // level is then set from the hero's upgrade level.
                data.NewData(hero.configId, 0, -1, hero.level);
                data.enchantLv = hero.upgradeLevel;
                // The price is the guild-coin cost that the hire config lists for the hero's
                // grade.
                GuildInnHirePriceInfo info = Service.Get<ConfigManager>().GetGuildConfig().GetHireInfo(data.GetHeroData().grade);
                int borrowPrice = info.guildCoinRequire;
                // The owner name comes from looking up the paper's ownerId among the joined
                // guild's members.
                string ownerName = Service.Get<UserData>().userGuildData.joinedGuild.GetMemberData(_heroes[i].ownerId).displayName;
                _list.Add(new GuildBorrowItemData(data, borrowPrice, ownerName));
            }
            return _list;
        }
    }

    public class GuildBorrowItemData
    {
        public HeroCollectData collectData;
        public string ownerName;
        public int price;

        public GuildBorrowItemData(HeroCollectData collectData, int price, string ownerName)
        {
            this.collectData = collectData;
            this.price = price;
            this.ownerName = ownerName;
        }
    }
}
