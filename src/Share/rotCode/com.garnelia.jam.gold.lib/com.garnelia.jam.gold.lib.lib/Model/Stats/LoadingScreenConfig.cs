/*
 * Filters the loaded screen table down to enabled entries. MapValue builds that list and
 * GetScreens returns it, or returns null before MapValue runs.
 */
using System.Collections.Generic;
using rot.net;
using Logger;

public class LoadingScreenConfig
{
	private List<LoadingScreenItemData> list;
	public Dictionary<string, LoadingScreenItemData> screens = new Dictionary<string, LoadingScreenItemData>();

	public LoadingScreenConfig()
	{		
	}

	public void MapValue(){
		this.list = new List<LoadingScreenItemData>();
		foreach(KeyValuePair<string, LoadingScreenItemData> pair in this.screens){
			if (pair.Value.enable){
				this.list.Add(pair.Value);
			}
		}
	}

	public List<LoadingScreenItemData> GetScreens(){
		return this.list;
	}
}

public class LoadingScreenItemData
{
	public int id { get; set; }

	public string texturePath { get; set; }

	public bool enable { get; set; }

	public LoadingScreenItemData(){
		// enable starts true, so rows that never set it count as enabled.
		this.enable = true;
	}
}
