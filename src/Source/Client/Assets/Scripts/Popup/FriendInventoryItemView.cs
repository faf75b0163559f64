using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;

// A hero card in a visited player's inventory (FriendInventoryPopup): tapping it shows that hero in the popup,
// and the card of the hero shown is marked.
public class FriendInventoryItemView : BaseInventoryItemView
{
    public UILabel enchant;
    public UISprite bg_quality;
    public UISprite icon;
    public UISprite icon_support;
    public UISprite icon_top;
    public UILabel lv;
    public UILabel name;
    public UISprite star;
    public GameObject wg_select;

    protected override void OnShow(ICollectData collectData)
    {
        base.OnShow(collectData);
        if (collectData == null)
            return;
        HeroData heroData = (collectData as HeroCollectData).GetHeroData();
        InventoryTools.ShowCard(heroData, lv, name, enchant, icon, bg_quality, icon_support, icon_top, star);
        NGUITools.SetActive(wg_select, false);
    }

    public void Select(int collectID)
    {
        NGUITools.SetActive(wg_select, collectData != null && collectData.collectID == collectID);
    }

    protected override void OnClickObj(GameObject obj)
    {
        Service.Get<SignalManager>().changeHeroViewSignal.Dispatch(collectData.collectID);
    }
}
