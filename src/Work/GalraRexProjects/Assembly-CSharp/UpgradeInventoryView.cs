/*
 * Hero inventory panel for the upgrade screen. It observes team, collect and inventory-slot
 * updates, shows the owned and maximum slot count with a buy-slot button, and plays a particle
 * effect when slots change. Team and collect updates redraw the list through NotifyObserverQueue,
 * but only while the panel is active. Rows come from a fixed prefab path and hold three items
 * each.
 */
using drataTo.Utils.Core;
using UnityEngine;

using System.Collections.Generic;
using drataTo.Mode1_1;
using drataTo.Utils;
using rot.main.datamanager;

public class UpgradeInventoryView : AbstractInventoryView, Observer<UserCollectData>, Observer<UserData>, Observer<UserTeam>
{
    public UILabel slotCount;
    public UIWidget FxAnchor;
    public GameObject btn_buySlot;

    private ParticleRunAroundFx particleRunAroundFx;

    protected override void Awake()
    {
        base.Awake();
        // Each subscription passes the hash of an UpdateType, and UpdateObserver for UserData
        // compares against the same hash to filter updates.
        Service.Get<UserTeam>().AddObserver(this, UpdateType.TEAM_DATA.GetHashCode());
        Service.Get<UserCollectData>().AddObserver(this, UpdateType.COLLECT_HERO.GetHashCode());
        Service.Get<UserCollectData>().AddObserver(this, UpdateType.UPGRADE_HERO.GetHashCode());
        Service.Get<UserData>().AddObserver(this, UpdateType.INVENTORY_SLOT.GetHashCode());
        particleRunAroundFx = Utils.SpawnParticleRunAroundFx(gameObject);
        particleRunAroundFx.Setup(gameObject, (0.6f), false, (0.025f), (0.05f));
        if (btn_buySlot)
        {
            UIEventListener.Get(btn_buySlot).onClick += BuySlot;
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        Service.Get<UserTeam>().RemoveObserver(this);
        Service.Get<UserCollectData>().RemoveObserver(this);
    }

    protected override void OnShowInventory(List<ICollectData> collectData, CollectType collectType, IGetCollectDataRule rule)
    {
        UpdateSlotCount(collectData.Count);
    }

    private void UpdateSlotCount(int count)
    {
        var inventoryData = Service.Get<UserData>().inventoryData;
        int numberHaveHero = Service.Get<UserCollectData>().hero.Count;
        // The label shows owned heroes over the hero slot cap; for example, 40 owned with 50 slots
        // gives "40/50". Other collect types show 0 as the cap, and scrolls hide the counter's
        // parent.
        int maxSlot = collectType == CollectType.HERO ? inventoryData.maxHeroSlot : 0;
        slotCount.text = numberHaveHero + "/" + maxSlot;
        bool isMaxHeroSlot = InventoryTools.IsMaxHeroSlot(maxSlot);
        bool activeSlotCount = collectType != CollectType.COMBINE_SCROLL;
        var pos = slotCount.transform.localPosition;
        // When the cap is reached, the buy button is hidden and the label sits at x 0. Otherwise
        // the label sits at x 16.
        pos.x = isMaxHeroSlot ? 0 : 16;
        slotCount.transform.localPosition = pos;
        NGUITools.SetActiveSelf(slotCount.transform.parent.gameObject, activeSlotCount);
        NGUITools.SetActive(btn_buySlot, !isMaxHeroSlot);
    }

    private void BuySlot(GameObject o)
    {
        Service.Get<SignalManager>().showInventoryExpansionPopupSignal.Dispatch(collectType);
    }

    public override string GetRowPath()
    {
        return "GUIPrefabs/Inventory/UpgradeInventoryRowView";
    }

    protected override int GetNumChildOfRow()
    {
        return 3;
    }

    protected override InventoryType GetInventoryType()
    {
        return InventoryType.UPGRADE;
    }

    public void UpdateObserver(UserTeam subcriber, int type)
    {
        if (NGUITools.GetActive(gameObject))
        {
            // The redraw is handed to NotifyObserverQueue under the update type instead of running
            // immediately. An inactive panel queues nothing.
            System.Action cb = () =>
            {
                CacheShow(true);
            };
            Service.Get<NotifyObserverQueue>().AddQueue(type, cb);
        }
    }

    public void UpdateObserver(UserCollectData subcriber, int type)
    {
        if (NGUITools.GetActive(gameObject))
        {
            Service.Get<NotifyObserverQueue>().AddQueue(type, () =>
            {
                CacheShow(true);
            });
        }
    }

    public void UpdateObserver(UserData subcriber, int type)
    {
        // The !this check uses Unity's destroyed-object test, so a destroyed view that is still
        // registered ignores the call. Other UserData update types are ignored as well.
        if (!this || type != UpdateType.INVENTORY_SLOT.GetHashCode())
        {
            return;
        }

        if (NGUITools.GetActive(gameObject))
        {
            UpdateSlotCount(collectdata.Count);
            particleRunAroundFx.Play();
        }
    }
}
