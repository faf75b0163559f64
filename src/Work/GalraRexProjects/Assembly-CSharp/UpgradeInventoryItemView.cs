/*
 * Inventory cell in the hero upgrade screen used to pick upgrade materials. OnShow draws the hero
 * card and shows the in-use mark if the cached HeroUpgradePopup already lists this hero as a
 * material. Clicking a hero toggles it through the add and remove signals, and the add signal
 * carries a callback that shows the SELECT label. The only overlay is the lock badge.
 */
using drataTo.Utils.Core;
using rot.main.inventoryOverlay;
using rot.main.lockFunction;
using UnityEngine;

using System.Collections.Generic;
using drataTo.Mode1_1;
using drataTo.Utils;
using rot.main.datamanager;

public class UpgradeInventoryItemView : BaseInventoryItemView {
    public UILabel enchant;
    public UISprite bg_quality;
    public UISprite icon;
    public UISprite icon_support;
    public UISprite inUse;
    public UISprite icon_top;
    public UILabel lv;
    public UILabel name;
    public UISprite star;

    public InventoryItemLockedView wg_locked;
    private UILabel label;

    protected override void Awake()
    {
        base.Awake();
        // Lets drags that start on a cell scroll the enclosing NGUI scroll view.
        gameObject.AddComponent<UIDragScrollView>();
    }

    /// <summary>
    /// Reactivates every widget so a reused cell starts fully visible before ShowCard and the
    /// material check decide the final state.
    /// </summary>
    private void ActiveObject()
    {
        NGUITools.SetActive(enchant.gameObject, true);
        NGUITools.SetActive(bg_quality.gameObject, true);
        NGUITools.SetActive(icon.gameObject, true);
        NGUITools.SetActive(icon_support.gameObject, true);
        NGUITools.SetActive(inUse.gameObject, true);
        NGUITools.SetActive(icon_top.gameObject, true);
        NGUITools.SetActive(lv.gameObject, true);
        NGUITools.SetActive(name.gameObject, true);
        NGUITools.SetActive(star.gameObject, true);
    }

    private void OnEnable()
    {
    }

    protected override void OnShow(ICollectData collectData)
    {
        ActiveObject();

        InventoryTools.ShowCard(collectData as HeroCollectData, Service.Get<UserData>().dungeonTeamID, lv, name, enchant,
            icon, bg_quality, icon_support, inUse, icon_top, star);
        // Runs after ShowCard, so the material state decides whether inUse is finally visible.
        NGUITools.SetActive(inUse.gameObject, IsMaterial());
    }

    protected override void OnClickObj(GameObject obj)
    {
        switch (collectType)
        {
            case CollectType.HERO:
                UpgradeSelectMaterial();
                break;
        }
    }

    protected Purpose GetTeamID()
    {
        return Service.Get<UserData>().dungeonTeamID;
    }

    /// <summary>
    /// Acts as a toggle. A hero that is not a material is added unless the popup is at max enchant
    /// level, counting the materials already selected; in that case a warning is shown. A selected
    /// hero dispatches removal instead.
    /// </summary>
    private void UpgradeSelectMaterial()
    {
        if (!IsMaterial())
        {
            // Sent with the add signal. It shows inUse and sets the first child label, found once
            // and cached in label, to the SELECT text.
            var callback = new EventDelegate(() =>
            {
                NGUITools.SetActive(inUse.gameObject, true);
                if (label == null)
                {
                    label = inUse.gameObject.GetComponentsInChildren<UILabel>(true)[0];
                }

                if (label != null)
                {
                    label.text = LocalizationText.SELECT;
                }
            });

            if (!IsMaxEnchantLevel())
            {
                Service.Get<SignalManager>().addHeroUpgradeMaterialSignal.Dispatch(collectData.collectID, callback);
            }
            else
            {
                var popup = Service.Get<SignalManager>().showWarningPopupSignal;
                popup.Dispatch(LocalizationText.ENHANCE_MAX_MATERIAL_NOTI);
            }
        }
        else
        {
            Service.Get<SignalManager>().removeHeroUpgradeMaterialSignal.Dispatch(collectData.collectID);
        }
    }

    public void RemoveUpgradeMaterial(int collectID)
    {
        // Every registered item receives the removal signal, so the ID comparison ensures only the
        // matching cell hides its mark.
        if (IsMaterial() && collectData.collectID == collectID)
        {
            NGUITools.SetActive(inUse.gameObject, false);
        }
    }

    private bool IsMaterial()
    {
        GameObject obj = Service.Get<GameStaticData>().GetCachePopup(typeof (HeroUpgradePopup));
        var mediator = obj.GetComponent<HeroUpgradePopup>();
        // The cached popup is looked up on every call. The result is false when the cell has no
        // data or the object has no HeroUpgradePopup component.
        return collectData != null && mediator != null && mediator.IsMaterial(collectData.collectID);
    }

    private bool IsMaxEnchantLevel()
    {
        GameObject obj = Service.Get<GameStaticData>().GetCachePopup(typeof (HeroUpgradePopup));
        var mediator = obj.GetComponent<HeroUpgradePopup>();
        return mediator.IsMaxEnchantLv() || mediator.IsMaxEnchantLvWithMaterial();
    }

    protected override List<IOverlay> Overlay()
    {
        return new List<IOverlay>() {new LockItemOverlay(wg_locked, collectData)};
    }
}
