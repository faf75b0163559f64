/*
 * Hero-and-scroll inventory list that shows slot usage and redraws itself when team, collection or
 * slot data change. Awake registers it as an observer on UserTeam, UserCollectData and UserData
 * for specific update types, and OnDestroy removes those registrations. Team and collection
 * updates queue CacheShow(true) through NotifyObserverQueue instead of redrawing at once. Slot
 * updates refresh the counter straight away and play the path particles. OnEnable publishes the
 * bound widget and resets the shared view state to NONE, so items leave multi-sell whenever the
 * inventory is shown again.
 */
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.dataManager;
using rot.main.datamanager;
using rot.main.view;
using rot.net;
using strange.extensions.mediation.impl;
using System.Collections.Generic;
using UnityEngine;

public class NormalInventoryView : AbstractInventoryView
    , Observer<UserCollectData>
    , Observer<UserData>
    , Observer<UserTeam>
{

    public UIWidget bound;

    public UILabel slotCount;

    public GameObject btn_buySlot;

    bool isSellMode = false;

    public MoveParticlesOnPathView[] moveParticlesOnPathViews;

    protected override void Awake()
    {
        base.Awake();
        Service.Get<UserTeam>().AddObserver(this, UpdateType.TEAM_DATA.GetHashCode());
        Service.Get<UserCollectData>().AddObserver(this, UpdateType.COLLECT_HERO.GetHashCode());
        Service.Get<UserCollectData>().AddObserver(this, UpdateType.UPGRADE_HERO.GetHashCode());
        Service.Get<UserCollectData>().AddObserver(this, UpdateType.COMBINE_SCROLL.GetHashCode());
        Service.Get<UserData>().AddObserver(this, UpdateType.INVENTORY_SLOT.GetHashCode());
        // The buy-slot button is optional; without one, no click handler is attached.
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
        Service.Get<UserData>().RemoveObserver(this);
    }

    /// <summary>
    /// Runs each time the inventory becomes active, which also makes item views read ViewState.NONE
    /// on their next Overlay call.
    /// </summary>
    void OnEnable()
    {
        Service.Get<GameStaticData>().inventoryBound = bound;
        Service.Get<GameStaticData>().SetCurViewState(ViewState.NONE);
    }

    void OnDisable()
    {

    }

    protected override void OnShowInventory(List<ICollectData> collectData
        , CollectType collectType
        , IGetCollectDataRule rule)
    {
        UpdateSlotCount(collectData.Count);
    }

    public void SaveScrollPoint(bool active)
    {
        isSavePoint = active;
    }

    /// <summary>
    /// The text reads owned heroes over hero slots, with the maximum forced to 0 unless the HERO
    /// tab is shown; for example, 25 heroes with 30 slots gives "25/30". The label moves to x 85
    /// once InventoryTools.IsMaxHeroSlot is true, and the buy button is hidden in that case. The
    /// whole counter is hidden on the COMBINE_SCROLL tab.
    /// </summary>
    private void UpdateSlotCount(int count)
    {
        InventoryData inventoryData = Service.Get<UserData>().inventoryData;
        int heroItemCount = Service.Get<UserCollectData>().hero.Count;
        int maxHeroSlot = collectType == CollectType.HERO ? inventoryData.maxHeroSlot : 0;

        slotCount.text = heroItemCount + "/" + maxHeroSlot;
        bool isMaxHeroSlot = InventoryTools.IsMaxHeroSlot(maxHeroSlot);
        Vector3 localPosition = slotCount.transform.localPosition;
        localPosition.x = isMaxHeroSlot ? 85 : 98;
        slotCount.transform.localPosition = localPosition;

        bool canUnlockCombineInventory = collectType != CollectType.COMBINE_SCROLL;
        NGUITools.SetActiveSelf(slotCount.transform.parent.gameObject, canUnlockCombineInventory);

        NGUITools.SetActive(btn_buySlot, !isMaxHeroSlot);
    }

    private void BuySlot(GameObject o)
    {
        Service.Get<SignalManager>().showInventoryExpansionPopupSignal.Dispatch(collectType);
    }

    /// <summary>
    /// Updates that arrive while the inventory is inactive are dropped by this handler. Active ones
    /// are queued under their update type for NotifyObserverQueue to run.
    /// </summary>
    public void UpdateObserver(UserTeam subcriber, int type)
    {
        if (NGUITools.GetActive(gameObject))
        {
            System.Action queueAction = () =>
            {
                CacheShow(true);
            };
            Service.Get<NotifyObserverQueue>().AddQueue(type, queueAction);
        }
    }

    public void UpdateObserver(UserCollectData subcriber, int type)
    {
        if (NGUITools.GetActive(gameObject))
        {
            Service.Get<NotifyObserverQueue>().AddQueue(type, delegate ()
            {
                CacheShow(true);
            });
        }
    }

    public override string GetRowPath()
    {
        return "GUIPrefabs/Inventory/NormalInventoryRowView";
    }

    protected override int GetNumChildOfRow()
    {
        return 4;
    }

    protected override InventoryType GetInventoryType()
    {
        return InventoryType.HERO_AND_SCROLL;
    }

    /// <summary>
    /// The "this" test skips a destroyed component. Only INVENTORY_SLOT updates on an active
    /// inventory refresh the counter and play every particle path.
    /// </summary>
    public void UpdateObserver(UserData subcriber, int type)
    {
        if(this && type == UpdateType.INVENTORY_SLOT.GetHashCode() && NGUITools.GetActive(this.gameObject))
        {
            UpdateSlotCount(this.collectdata.Count);
            for(int i=0; i < moveParticlesOnPathViews.Length; i++)
            {
                moveParticlesOnPathViews[i].PlaySample();
            }

        }

    }
}
