/*
 * Builds per-rate-key equipment generation tables from a JSON text and answers lookups against
 * them. The call order matters: SaveJson stores the raw text, and MapValue parses it. MapValue
 * reads every name under "rateCollections" as a rate key, then keeps the grade and quality rows
 * that give that key a positive rate, and stores them as RandomEquipmentData objects. Lookups by
 * coupon id or by rate key return those objects. The public rateCollections and sellPrices
 * dictionaries are not filled here and are only read. RandomEquipmentData reduces its rows to
 * [min, max] grade and quality ranges.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson2;
using drataTo.Utils.Core;
using rot.net;
using rot.main.components;


public class EquipmentGeneratorConfig {
	/// <summary>
	/// Raw JSON held between SaveJson and MapValue; MapValue throws inside JsonMapper if it runs
	/// before any text is saved.
	/// </summary>
	private string text;
	
	public Dictionary<string, EquipmentGenerateRateCollection> rateCollections = 
		new Dictionary<string, EquipmentGenerateRateCollection>();
	
	public Dictionary<string, EquipmentSellPrice> sellPrices =
		new Dictionary<string, EquipmentSellPrice>();
	
	/// <summary>
	/// Keyed by rate collection name. Each entry holds the grade and quality rows enabled for that
	/// rate key.
	/// </summary>
	private Dictionary<string, RandomEquipmentData> randomEquipmentDatas = 
		new Dictionary<string, RandomEquipmentData>();
	
	public EquipmentGeneratorConfig() {
	}

    public void SaveJson(string text){
        this.text = text;
    }
    
    public void MapValue(){
    	string keyRateCollections = "rateCollections";
		string keyTypes    = "types";
		string keyGrades   = "grades";
		string keyQualities= "qualities";
	    	
    	// Parses the text on each call. Calling MapValue again adds only keys not already present,
    	// because of the ContainsKey guard below.
    	JsonData data = JsonMapper.ToObject(text);
	    JsonData rateCollections = data[keyRateCollections];
	    JsonData grades    = data[keyGrades];
	    JsonData qualities = data[keyQualities];
	    
	    List<string> rateKeys = new List<string>();
	    // Each collection entry must have a string "name"; that name is also the property looked
	    // up inside each grade and quality row.
	    foreach(string collectionId in rateCollections.Keys) {
	    	rateKeys.Add((string) rateCollections[collectionId]["name"]);
	    }
	    
	    for(int i = 0; i < rateKeys.Count; i ++) {
	    	string rateKey = rateKeys[i];
	    	
	    	List<EquipmentGenerateGrade> listGrade = GetListData<EquipmentGenerateGrade>(rateKey, grades);
	    	
	    	List<EquipmentGenerateQuality> listQuality = GetListData<EquipmentGenerateQuality>(rateKey, qualities);
	    	
	    	// When two collections share a name, the first one wins and later ones are ignored.
	    	if(!randomEquipmentDatas.ContainsKey(rateKey)) {
	    		randomEquipmentDatas.Add(rateKey, new RandomEquipmentData(rateKey, listGrade, listQuality));
	    	}
	    }
	    
	    foreach(KeyValuePair<string, EquipmentGenerateRateCollection> pair in this.rateCollections) {
	    	RandomEquipmentData data1 = this.GetRandomEquipmentData(pair.Value.name);
	    }
    }
    
    /// <summary>
    /// Keeps each row of data whose property named rateKey casts to a positive int. For example,
    /// rateKey "common" keeps {"id":1,"grade":3,"common":10} and drops a row with "common":0. A row
    /// without that property, or with a non-int value, throws inside the try block and is logged
    /// and skipped.
    /// </summary>
    private List<T> GetListData<T>(string rateKey, JsonData data) where T : class{
    	List<T> reulstList = new List<T>();
    	foreach(string key in data.Keys){
    		JsonData typeData = data[key];
    		
	    	try{
		    	int rateValue = (int)data[key][rateKey];
		    	if(rateValue > 0) {
		    		T itemData = MapData<T>(typeData);
		    		reulstList.Add(itemData);
		    	}
		    }catch(Exception ex) {
		    	DLog.Log("Config equipment generator error, Not found property : " + rateKey + " in " + typeof(T), Color.green);
		    }
    	}
    	return reulstList;
    }
    /// <summary>
    /// Fills a new T by reflection, matching JSON keys to property names case-sensitively. String
    /// properties get the string value and every other property gets an int cast, so a non-int JSON
    /// value for a non-string property throws. Keys without a matching property are ignored. T
    /// needs a public parameterless constructor.
    /// </summary>
    private T MapData<T>(JsonData data) where T : class {
    	T t = (T) Activator.CreateInstance(typeof(T));
    	foreach(string key in data.Keys) {
	    	System.Reflection.PropertyInfo prop = t.GetType().GetProperty(key);
	    	if(prop != null){
	    		if(prop.PropertyType == typeof(string)) {
			    	string value =  (string)data[key];
		    		prop.SetValue(t, value, null);
		    	}else{
		    		int value = (int)data[key];
		    		prop.SetValue(t, value, null);
		    	}
	    	}
	    }
	    return t;
    }
    
    // PUBLIC METHOD
    public RandomEquipmentData GetRandomEquipmentData(int randomEquipmentId) {
    	RandomEquipmentData data = new RandomEquipmentData();
    	
    	CouponInfo info = Service.Get<ConfigManager>().GetRandomCouponConfig().GetCouponInfoById(randomEquipmentId);
    	EquipmentGenerateRateCollection rateCollection = this.GetRateCollection(info.equipmentRateCollectionId);
    	if(rateCollection != null && this.randomEquipmentDatas.ContainsKey(rateCollection.name)) {
    		return this.GetRandomEquipmentData(rateCollection.name);
    	}
    	
    	return data;
    }
    
    /// <summary>
    /// Returns the shared stored instance when the key exists. Otherwise it returns a new empty
    /// instance that is not stored.
    /// </summary>
    public RandomEquipmentData GetRandomEquipmentData(string rateKey) {
    	RandomEquipmentData data = new RandomEquipmentData();
    	if(this.randomEquipmentDatas.ContainsKey(rateKey)) {
    		return this.randomEquipmentDatas[rateKey];
    	}
    	return data;
    }
    
    private EquipmentGenerateRateCollection GetRateCollection(int rateKeyId) {
    	// rateCollections is keyed by the id's decimal string, so id 5 looks up "5".
    	string id = rateKeyId.ToString();
    	if(this.rateCollections.ContainsKey(id)) {
    		return this.rateCollections[id];
    	}
    	return null;
    }
    
    /// <summary>
    /// Returns the first price row, in dictionary enumeration order, whose grade matches and whose
    /// quality string parses to the requested Quality. If none matches, it returns a fresh object
    /// with sellPrice 0.
    /// </summary>
    public EquipmentSellPrice GetEquipmentSellPrice(int grade, Quality quality) {
    	EquipmentSellPrice result = new EquipmentSellPrice();
    	foreach(KeyValuePair<string, EquipmentSellPrice> pair in this.sellPrices) {
    		
    		if(pair.Value.grade == grade && EquipmentTools.GetQuality(pair.Value.quality)  == quality) {
    			result = pair.Value;
    			break;
    		}
    	}
    	return result;
    }
}


/// <summary>
/// Row types below are populated by property name, so property names must match JSON keys exactly.
/// </summary>
public class EquipmentGenerateType {
	public EquipmentGenerateType() {
	}
    public int id { get; set; }
    public int equipmentType { get; set; }
}

public class EquipmentGenerateGrade {
	public EquipmentGenerateGrade() {
	}
    public int id { get; set; }
    public int grade { get; set; }
}

public class EquipmentGenerateBasicStat {
    public EquipmentGenerateBasicStat() {
    }
    public int id { get; set; }
	public string equipmentType { get; set; }
	public int equipmentGrade { get; set; }
	public string statsType { get; set; }
	public int value { get; set; }
}

public class EquipmentGenerateQuality {
	public EquipmentGenerateQuality() {
	}
    public int id { get; set; }
    public string quality { get; set; }
}

public class EquipmentGenerateQualityDetail {
    public EquipmentGenerateQualityDetail() {
    }
    public int id { get; set; }
	public string quality { get; set; }
	public int bonusStatsCount { get; set; }
}

public class EquipmentGenerateBonusStatsTypeConstrain {
    public EquipmentGenerateBonusStatsTypeConstrain() {
    }
    public int id { get; set; }
	public string  equipmentType { get; set; }
	public string  statsType { get; set; }
}

public class EquipmentGenerateBonusStatsTypeValue {
    public EquipmentGenerateBonusStatsTypeValue() {
    }
    public int id { get; set; }
	public string statsType { get; set; }
	public int equipmentGrade { get; set; }
	public int value { get; set; }
}

public class EquipmentGenerateRateCollection {
    public EquipmentGenerateRateCollection() {
    }
    public int id { get; set; }
	public string name { get; set; }
	
}

public class EquipmentSellPrice {
    public EquipmentSellPrice() {
    }
    public int id { get; set; }
    public int grade { get; set; }
	public string quality { get; set; }
	public int sellPrice { get; set; }
}

/// <summary>
/// Holds the grade and quality rows enabled for one rate key. It exposes them only as inclusive
/// [min, max] ranges.
/// </summary>
public class RandomEquipmentData {
	private List<EquipmentGenerateGrade> grade = new List<EquipmentGenerateGrade>();
	
	private List<EquipmentGenerateQuality> quality = new List<EquipmentGenerateQuality>();
	
	private string rateKey = string.Empty;
	
	public RandomEquipmentData() {
	}
	public RandomEquipmentData(string rateKey, List<EquipmentGenerateGrade> grade, List<EquipmentGenerateQuality> quality) {
		this.rateKey = rateKey;
		this.grade = grade;
		this.quality = quality;
	}
	
	/// <summary>
	/// Scans the rows for minimum and maximum grade. For grades 3, 1, 5 the result is {1, 5}; with
	/// no rows it stays {1, 1}.
	/// </summary>
	public int[] GetArrayGrade() {
		int[] returnValue = new int[2] {1, 1};
		if(grade.Count > 0) {
			returnValue[0] = grade[0].grade;
			returnValue[1] = grade[0].grade;
			for(int i = 0;i < grade.Count; i ++) {
				if(grade[i].grade > returnValue[1]) {
					returnValue[1] = grade[i].grade;
				}if(grade[i].grade < returnValue[0]) {
					returnValue[0] = grade[i].grade;
				}
			}
		}
		return returnValue;
	}
	
	/// <summary>
	/// Same min/max scan as grades, ordered by the Quality enum's values after parsing each string.
	/// With no rows the range is White to White.
	/// </summary>
	public Quality[] GetArrayQuality() {
		Quality[] returnValue = new Quality[2] {Quality.White, Quality.White};
		if(quality.Count > 0) {
			returnValue[0] = EquipmentTools.GetQuality(quality[0].quality);
			returnValue[1] = EquipmentTools.GetQuality(quality[0].quality);
			for(int i = 0;i < quality.Count; i ++) {
				Quality q = EquipmentTools.GetQuality(quality[i].quality);
				if(q > returnValue[1]) {
					returnValue[1] = q;
				}if(q < returnValue[0]) {
					returnValue[0] = q;
				}
			}
		}
		return returnValue;
	}
	
	public string GetRateKey() {return rateKey;}
}
