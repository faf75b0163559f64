using System.Collections.Generic;

// Tower of devils static data: the devil shards, by shard id.
public class TowerOfDevilsConfig
{
	public Dictionary<string, ShardInfo> shardInfo = new Dictionary<string, ShardInfo>();
}

public class ShardInfo
{
	public int shardID;
	public int towerId;
}
