/*
 * Finds rank-up data by starting grade through a cache that MapValue builds from the loaded
 * requirements. MapValue must run before any lookup, or the cache is still null.
 */
using System.Collections.Generic;

public class EquipmentRankUpConfig
{
	private Dictionary<int, EquipmentRankUpData> cache;
	public Dictionary<string, EquipmentRankUpData> requirements = new Dictionary<string, EquipmentRankUpData>();

	public EquipmentRankUpConfig()
	{
	}

	public void MapValue(){
		this.cache = new Dictionary<int, EquipmentRankUpData>();
		foreach(KeyValuePair<string, EquipmentRankUpData> pair in this.requirements){
			// Each row is keyed by its fromGrade, so two rows with the same fromGrade make Add
			// throw.
			this.cache.Add(pair.Value.fromGrade, pair.Value);
		}
	}

	public EquipmentRankUpData GetEquipmentRankUpData(int grade){
		if (this.cache.ContainsKey(grade)){
			return this.cache[grade];
		}
		return null;
	}
}

public class EquipmentRankUpData
{
	public int id { get; set; }
	public int fromGrade { get; set; }
	public int toGrade { get; set; }
	public int gold { get; set; }

	public EquipmentRankUpData(){

	}

}
