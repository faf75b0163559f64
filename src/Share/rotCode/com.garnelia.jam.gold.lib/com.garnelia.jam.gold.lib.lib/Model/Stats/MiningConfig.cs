/*
 * Looks up mining productivity and search-fee rows, and picks the argument set for gem or gold
 * output. When no row names the resource, the getters return a built default, and the gem and gold
 * defaults differ only in e.
 */
using System.Collections.Generic;

public class MiningConfig
{
	public Dictionary<string, ProductivityInfo> productivity = new Dictionary<string, ProductivityInfo>();
	public Dictionary<string, SearchingFeesInfo> searchingFees = new Dictionary<string, SearchingFeesInfo>();
	public Dictionary<string, ProductivityAgs> productivityArgs = new Dictionary<string, ProductivityAgs>();

	public MiningConfig()
	{
	}

	public ProductivityAgs GetGemProductivityAgs()
	{
		foreach (KeyValuePair<string, ProductivityAgs> pair in this.productivityArgs)
		{
			// The first row whose resType equals "Gem" exactly wins, and the comparison is
			// case-sensitive.
			if (pair.Value.resType == "Gem")
			{
				return pair.Value;
			}
		}
		return new ProductivityAgs
		{
			b = 20000.0,
			c = 1.0,
			d = 1.5,
			e = 10000.0
		};
	}

	public ProductivityAgs GetGoldProductivityAgs()
	{
		foreach (KeyValuePair<string, ProductivityAgs> pair in this.productivityArgs)
		{
			if (pair.Value.resType == "Gold")
			{
				return pair.Value;
			}
		}
		return new ProductivityAgs
		{
			b = 20000.0,
			c = 1.0,
			d = 1.5,
			e = 120.0
		};
	}

	public ProductivityInfo GetProductivityInfo(int productivityID)
	{
		ProductivityInfo result;
		// Returns null for an unknown id.
		this.productivity.TryGetValue(productivityID.ToString(), out result);
		return result;
	}

	public SearchingFeesInfo GetSearchingFeesInfo(int searchingFeesID)
	{
		SearchingFeesInfo result;
		this.searchingFees.TryGetValue(searchingFeesID.ToString(), out result);
		return result;
	}

	public int GetSearchCost(int searchCount)
	{
		int numSearchFee = this.searchingFees.Count;
		bool containsSearch = this.searchingFees.ContainsKey(searchCount.ToString());
		// An exact search count uses its own row; any other count uses the row keyed Count-1. With
		// four fees stored as "0" to "3", searchCount 10 costs the gold of row "3". An empty
		// table, or one with no key Count-1, throws KeyNotFoundException.
		int result = (containsSearch) ? this.searchingFees[searchCount.ToString()].gold : this.searchingFees[(numSearchFee - 1).ToString()].gold;
		return result;
	}
}

public class ProductivityInfo
{
	public int id { get; set; }
	public double duration { get; set; }
	public double goldOutputBonus { get; set; }
	public double gemOutputBonus { get; set; }

    public ProductivityInfo()
    {
    }
}

public class SearchingFeesInfo
{
	public int id { get; set; }
	public int count { get; set; }

	public int gold { get; set; }

    public SearchingFeesInfo()
    {
    }
}

public class ProductivityAgs
{
	public int id { get; set; }
	public string resType { get; set; }
	public double b { get; set; }
	public double c { get; set; }
	public double d { get; set; }
	public double e { get; set; }

    public ProductivityAgs()
    {
    }
}
