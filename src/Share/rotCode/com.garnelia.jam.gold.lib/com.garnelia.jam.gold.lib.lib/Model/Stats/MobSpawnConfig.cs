/*
 * Keeps mob spawn rows and serves per-scene queries. FindMobSpawnsInScene returns copies of a
 * scene's rows with cellIds built from posList. The other finders expect an array of such copies,
 * since they read cellIds and FindMobSpawnInfoByTime changes the rows it matches.
 */
using System.Collections.Generic;
using rot.net.model;
using Logger;
using UnityEngine;

public class MobSpawnConfig
{
	public Dictionary<string, MobSpawnInfo> mobspawn = new Dictionary<string, MobSpawnInfo>();

	public MobSpawnConfig()
	{
	}

	public MobSpawnInfo FindMobSpawnInfoById(string id)
	{
		if (this.mobspawn.ContainsKey(id))
		{
			return this.mobspawn[id];
		}
		return null;
	}
	public List<MobSpawnInfo> FindMobSpawnsInScene(int sceneID)
	{
		List<MobSpawnInfo> mobSpawnsInScene=new List<MobSpawnInfo>();
		// Reads keys "1" through Count, so rows must be stored under consecutive numeric keys
		// starting at 1.
		for (int i = 1; i <= this.mobspawn.Count; i++)
		{
			if (this.mobspawn[i.ToString()].sceneID == sceneID)
			{
				MobSpawnInfo spawnInfo = new MobSpawnInfo(this.mobspawn[i.ToString()]);
				// The copy shares its posList array with the stored row. cellIds is a set, so a
				// repeated position counts once.
				spawnInfo.cellIds=new HashSet<int>(spawnInfo.posList);
				mobSpawnsInScene.Add(spawnInfo);
			}
		}
		return mobSpawnsInScene;
	}
	public MobSpawnInfo FindMobSpawnInfo(MobSpawnInfo[] dungeonMobs,int scene,int wave,int cellID)
	{
		MobSpawnInfo result=null;
		for (int i = 0; i < dungeonMobs.Length; i++)
		{
			result = dungeonMobs[i];
			// Returns the first row in array order that matches scene, wave and cell, or null.
			if(result.sceneID == scene
                && result.wave == wave
                && result.cellIds.Contains(cellID))
                return result;
		}
		return null;
	}
    public MobSpawnInfo FindMobSpawnInfoByTime(MobSpawnInfo[] dungeonMobs,int scene,float curTime)
	{
		MobSpawnInfo result=null;
		for (int i = 0; i < dungeonMobs.Length; i++)
		{
			result = dungeonMobs[i];
			// Matches the first scene row whose time is strictly below curTime, then overwrites
			// that time in the caller's array. The same row matches again only when curTime passes
			// the new value.
			if(result.sceneID == scene && curTime>result.time)
            {
				result.time=7777;
                return result;
            }
			
		}
		return null;
	}
    public int GetMaxEnemyInScene(MobSpawnInfo[] dungeonMobs,int scene)
	{
		MobSpawnInfo result=null;
        int max=0;
		for (int i = 0; i < dungeonMobs.Length; i++)
		{
			result = dungeonMobs[i];
			if(result.sceneID == scene){
                // Sums distinct cells per row, so rows with 3 and 2 cells give 5.
                max+=result.cellIds.Count;				
            }
		}
		return max;
	}
	public void Log()
	{
		foreach (KeyValuePair<string, MobSpawnInfo> pair in this.mobspawn)
		{
			MobSpawnInfo spawn_info = pair.Value;
			DLog.Log(string.Concat(new object[]
			{
				pair.Key,
				": ",
				spawn_info.wave,
				", ",
				spawn_info.id,
				", ",
				spawn_info.level,
				", ",
				spawn_info.posList,
				", ",
				spawn_info.cellIds
			}));
		}
	}
}

public class MobSpawnInfo
{
	public int sceneID { get; set; }
	public int wave { get; set; }
	public int id { get; set; }
	public int level { get; set; }
	public int[] posList { get; set;}
	public double time { get; set; }
	public HashSet<int> cellIds { get;set;}

    /// <summary>
    /// cellIds is not copied and stays null until the caller sets it.
    /// </summary>
    public MobSpawnInfo(MobSpawnInfo other){
        this.sceneID=other.sceneID;
        this.wave=other.wave;
        this.id=other.id;
        this.level=other.level;
        this.posList=other.posList;
        this.time=other.time;
    }
    public MobSpawnInfo(){}
	public void Log()
	{
		DLog.Log(string.Concat(new object[]
		{
			this.sceneID,
			", ",
			this.wave,
			", ",
			this.id,
			", ",
			this.level,
			", , ",
			this.time,
			", ",
			this.posList.Length
		}));
	}
}
