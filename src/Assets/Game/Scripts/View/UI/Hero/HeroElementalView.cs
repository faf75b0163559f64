/*
 * Shows a hero's role title and support icon, and opens the element counter popup when the icon is
 * clicked.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;

public class HeroElementalView : MonoBehaviour {

    public UISprite sp_icon;
    public UILabel lb_title;

    void Awake() {
        UIEventListener.Get(sp_icon.gameObject).onClick += ClickIcon;
    }

    public void Show(HeroData heroData, int maxheight) {
        lb_title.text = Utils.GetHeroRole(heroData.HeroAdvanceStats);
        sp_icon.spriteName = Utils.GetSupportSpriteName(heroData);
        // The sprite is first set to its native pixel size, then its aspect is locked to height
        // before the height is set, so the width scales with it. A 50x40 sprite with maxheight 70
        // ends up about 88 wide.
        sp_icon.keepAspectRatio = UIWidget.AspectRatioSource.Free;
        sp_icon.MakePixelPerfect();
        sp_icon.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
        sp_icon.height = maxheight;
    }

    void ClickIcon(GameObject o) {
        Service.Get<SignalManager>().showElementCounterPopupSignal.Dispatch();
    }
}
