/*
 * Shows the hero preview inside the book. The popup receives the injected hero list, the hero id
 * to start from, and the exit callback, while the prefab path and inject name are supplied for
 * GetInstance.
 */
using System.Collections.Generic;

namespace rot.command {
    public class ShowHeroPreviewInBookPopupCmd : BaseShowPopupCmd
    {
        [Inject]
        public int heroID { get; set; }

        [Inject]
        public List<ICollectData> listHero { get; set; }

        [Inject]
        public EventDelegate onExit { get; set; }

        public ShowHeroPreviewInBookPopupCmd()
        {
        }

        public override void Execute()
        {
            HeroPreviewInBookPopup instance = this.GetInstance<HeroPreviewInBookPopup>();
            // The onExit delegate goes straight to the popup, which decides when to run it.
            instance.Show(listHero, heroID, onExit);
        }
        
        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Book/HeroPreviewInBookPopup";
        }

        protected override string GetInjectName()
        {
            return "HeroPreviewInBookPopup";
        }
    }
}
