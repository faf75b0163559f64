/*
 * Fills one row of borrowable hero cards from a list of entries.
 */
using System.Collections.Generic;
using UnityEngine;

namespace rot.main.view
{
    public class GuildBorrowRowItemView : MonoBehaviour
    {
        private GuildBorrowItemView[] itemViews;

        public int rowIndex;

        private void Awake()
        {
            // Passing true also collects inactive cards, so cards hidden by an earlier Show are
            // still found.
            this.itemViews = base.GetComponentsInChildren<GuildBorrowItemView>(true);
        }

        private void Active()
        {
            NGUITools.SetActive(this.gameObject, true);
        }

        private void Hide()
        {
            NGUITools.SetActive(this.gameObject, false);
        }

        public void Show(List<GuildBorrowItemData> collectData, int rowIndex)
        {
            if (collectData == null || collectData.Count == 0)
            {
                this.Hide();
            }
            else
            {
                // The row is only changed when it has a card for every entry; with more entries
                // than cards, Show leaves the row as it was.
                if (this.itemViews.Length >= collectData.Count)
                {
                    this.Active();
                    this.rowIndex = rowIndex;
                    for (int i = 0; i < collectData.Count; i++)
                    {
                        GuildBorrowItemData data = collectData[i];
                        this.itemViews[i].Show(data);
                    }

                    // Unused cards are hidden: with 4 cards and 3 entries, cards 0 to 2 are shown
                    // and card 3 is hidden.
                    for (int i = collectData.Count; i < this.itemViews.Length; i++)
                    {
                        this.itemViews[i].Hide();
                    }
                }
            }
        }
    }
}
