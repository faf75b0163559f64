/*
 * Holds an owned shard's ID and count, and finds its ShardInfo in the Tower of Devils config's
 * shardInfo table, keyed by the ID as text.
 */
using UnityEngine;
using drataTo.Utils.Core;

public class ShardCollectData : ICollectData {

    public int collectID { get; set; }

    public int ID { get; set; }

    public CollectType collectType { get { return CollectType.SHARD;} set{} }

    public int quantities { get; set; }

    public ShardCollectData() { }

    public ShardInfo GetShardInfo()
    {
        TowerOfDevilsConfig config = Service.Get<ConfigManager>().GetTowerOfDevilsConfig();
        return config.shardInfo[ID.ToString()];
    }
}
