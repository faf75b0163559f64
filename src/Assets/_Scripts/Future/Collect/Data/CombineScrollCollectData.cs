/*
 * Holds one owned combine scroll: its config ID, its collection ID and a quantity that starts at
 * 1. Its info is looked up by ID in the ConfigManager's combine scroll config.
 */
using UnityEngine;
using drataTo.Utils.Core;

public class CombineScrollCollectData : ICollectData {

    public int collectID { get; set; }

    public int ID { get; set; }

    public CollectType collectType { get { return CollectType.COMBINE_SCROLL;} set{} }

    public int quantity { get; set; }

    public CombineScrollCollectData( int ID, int collectID )
    {
        this.ID = ID;
        this.collectID = collectID;
        this.quantity = 1;
    }

    public CombineScrollInfo GetScrollInfo()
    {
        return Service.Get<ConfigManager>().GetCombineScrollConfig().GetCombineScrollInfo( ID );
    }
}
