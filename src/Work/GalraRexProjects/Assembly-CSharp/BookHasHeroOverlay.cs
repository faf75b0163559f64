/*
 * Masks an inventory entry whose hero is not yet recorded in the user's hero book. IsEnable reads
 * heroBookData from UserData on every call, and OnEnable and OnDisable only toggle the mask object
 * passed in.
 */
using UnityEngine;

using drataTo.Utils.Core;
using rot.main.inventoryOverlay;
using rot.net;

namespace rot.main.inventoryOverlay
{
    public class BookHasHeroOverlay : IOverlay
    {
        private int heroId;
        private GameObject mask;

        public BookHasHeroOverlay(GameObject mask, int heroId)
        {
            this.heroId = heroId;
            this.mask = mask;
        }

        public void OnEnable()
        {
            NGUITools.SetActiveSelf(mask, true);
        }

        public void OnDisable()
        {
            NGUITools.SetActiveSelf(mask, false);
        }

        public bool IsEnable()
        {
            // The book is read fresh on each call, so the overlay follows changes to the book
            // without being rebuilt.
            var heroBook = Service.Get<UserData>().heroBookData;
            var hasHero = heroBook.HasHero(heroId);
            // Inverted, so the mask shows for heroes that are missing from the book.
            return !hasHero;
        }

        public int Priority()
        {
            return 1;
        }

        public bool IsTrigger()
        {
            return true;
        }
    }
}
