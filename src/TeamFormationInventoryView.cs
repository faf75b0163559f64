/*
 * Team-formation inventory list that redraws when team or hero collection data change. It observes
 * UserTeam for team updates and UserCollectData for collected and upgraded heroes, and drops both
 * on destroy. While active, each update queues CacheShow(true) through NotifyObserverQueue. Rows
 * load from the TeamFormationInventoryRowView prefab with four items per row.
 */
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.dataManager;
using rot.net;
using System.Collections.Generic;
using UnityEngine;

public class TeamFormationInventoryView : AbstractInventoryView
, Observer<UserCollectData>
, Observer<UserTeam>
{

    void Awake()
    {
        Service.Get<UserTeam>().AddObserver(this, UpdateType.TEAM_DATA.GetHashCode());
        Service.Get<UserCollectData>().AddObserver(this, UpdateType.COLLECT_HERO.GetHashCode());
        Service.Get<UserCollectData>().AddObserver(this, UpdateType.UPGRADE_HERO.GetHashCode());
    }

    void OnDestroy()
    {
        Service.Get<UserTeam>().RemoveObserver(this);
        Service.Get<UserCollectData>().RemoveObserver(this);
    }

    protected override void OnShowInventory(List<ICollectData> collectData
        , CollectType collectType
        , IGetCollectDataRule rule)
    {
        //Empty
    }

    /// <summary>
    /// Only sets the isSavePoint flag it inherits from AbstractInventoryView.
    /// </summary>
    public void SaveInventoryScrollPoint(bool active)
    {
        isSavePoint = active;
    }

    public override string GetRowPath()
    {
        return "GUIPrefabs/Inventory/TeamFormationInventoryRowView";
    }

    protected override int GetNumChildOfRow()
    {
        return 4;
    }

    protected override InventoryType GetInventoryType()
    {
        return InventoryType.TEAM_FORMATION;
    }

    /// <summary>
    /// Updates that arrive while this object is inactive are not queued.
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
}
