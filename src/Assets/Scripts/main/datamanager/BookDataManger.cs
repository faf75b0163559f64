/*
 * Builds the hero list for a collection book and serves filtered, sorted views of it. The
 * constructor registers the instance with Service and fills the hero list from the hero config
 * straight away, so ConfigManager must already be registered. GetListData walks the stored hero or
 * equipment list, keeps entries that pass the caller's rule, and sorts them with the caller's
 * comparer. CacheHeroInfoPopup is a registered holder for one chosen collect ID and the list it
 * was chosen from.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using rot;
using drataTo.Utils.Core;

public class BookDataManger
{

    List<HeroCollectData> hero;
    List<EquipmentCollectData> equipment;

    public BookDataManger()
    {
        Service.Set<BookDataManger>(this);
        InitHero();
        InitEquipment();
    }

    /// <summary>
    /// Returns a new list on each call, and rule is called once for each stored entry of the chosen
    /// type. Any type other than HERO or EQUIPMENT falls through the switch and yields an empty
    /// list.
    /// </summary>
    public List<ICollectData> GetListData(CollectType type, CollectDataComparer comparer, IGetCollectDataRule rule)
    {
        List<ICollectData> list = new List<ICollectData>();
        switch (type)
        {
            case CollectType.HERO:
                for (int i = 0; i < hero.Count; i++)
                {
                    if (rule.IsSuitableConditions(hero[i]))
                    {
                        HeroAdvanceStats st = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(hero[i].ID);
                        // Visibility is checked again here, on top of the filter in InitHero, so a
                        // hero whose config is no longer visible after construction drops out of
                        // the result.
                        if(st.IsVisible())
                        {
                            list.Add(hero[i]);
                        }
                    }
                }
                break;
            case CollectType.EQUIPMENT:
                for (int i = 0; i < equipment.Count; i++)
                {
                    if (rule.IsSuitableConditions(equipment[i]))
                    {
                        list.Add(equipment[i]);
                    }
                }
                break;
        }
        QuickSort sort = new QuickSort(comparer);
        // Sorting is skipped for an empty result or a null comparer, which leaves entries in
        // stored order.
        if (list.Count > 0 && comparer != null)
        {
            sort.Sort(list);
        }
        return list;
    }

    public void InitHero()
    {
        List<HeroCollectData> list = new List<HeroCollectData>();
        foreach (KeyValuePair<string, HeroAdvanceStats> pair in Service.Get<ConfigManager>().GetHeroConfig().advance)
        {
            if (pair.Value.tag != "towerboss" 
                && pair.Value.IsVisible())
            {
                HeroCollectData data = new HeroCollectData();
                data.ID = pair.Value.id;
                // Every book entry gets the fixed level 30.
                data.lv = 30;
                list.Add(data);
            }
        }
        // The stored list is sorted once with the hero book comparer, and GetListData returns
        // heroes in this order when its comparer is null.
        QuickSort sort = new QuickSort(new BookDataComparer(CollectType.HERO));
        sort.Sort(list);

        hero = list;
    }

    public int GetHeroCount()
    {
        return hero.Count;
    }

    private void InitEquipment()
    {


    }


}

public class CacheHeroInfoPopup
{
    public int collectID;

    public List<ICollectData> list;

    public CacheHeroInfoPopup()
    {
        Service.Set<CacheHeroInfoPopup>(this);
    }

    /// <summary>
    /// Keeps a reference to the caller's list, not a copy, so later changes to that list show up
    /// here.
    /// </summary>
    public void SetNewCollectID(List<ICollectData> list, int collectID)
    {
        this.collectID = collectID;
        this.list = list;
    }
}
