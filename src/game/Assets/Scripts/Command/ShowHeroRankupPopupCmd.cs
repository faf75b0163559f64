/*
 * Shows the hero rank-up popup for the injected collect ID, which is passed unchanged to Show. The
 * overrides give the prefab path and an inject name matching the prefab's name.
 */
using rot.command.signal;
using strange.extensions.signal.impl;
using drataTo.Utils.Core;
using strange.extensions.command.impl;

namespace rot.command
{
    public class ShowHeroRankupPopupCmd : BaseShowPopupCmd
    {
        [Inject]
        public int collectID { get; set;}
	
        public override void Execute()
        {
            var popup = GetInstance<HeroRankupPopup>();
            popup.Show(collectID);
        }

        protected override string GetAssetPath() 
        {
            return "GUIPrefabs/Popup/HeroRankupPopup";
        }

        protected override string GetInjectName() 
        {
            return "HeroRankupPopup";
        }
    }
}
