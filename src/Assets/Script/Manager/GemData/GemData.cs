/*
 * Wraps a gem's config stats and option for gameplay queries. Stats are looked up by gem id and
 * the option by the stats' option id. Gems with the same option id can be ranked with
 * CompareOption and merged with StackOption. Stacking raises only the chance, and that extra
 * chance is held in this instance.
 */
using drataTo.Utils.Core;

public class GemData
{
    /// <summary>
    /// Extra chance added by StackOption; it is not carried over by the copy constructor.
    /// </summary>
    private float stackChance = 0;

    public rot.config.GemStats stats { get; set; }
    public rot.config.GemOption option { get; set; }
	public int collectID { get; set; }
	
	public GemData(int ID = 1, int collectID = 0)
	{
		this.collectID = collectID;
		
		ConfigManager config = Service.Get<ConfigManager>();
		stats = config.GetGemConfig().GetGemStats(ID);
		// The option is resolved through the stats, so the stats lookup must succeed first.
		option = config.GetGemConfig().GetGemOption(stats.option);
	}
	
	/// <summary>
	/// Copies the collect id and the same stats and option values; stackChance starts again at 0.
	/// </summary>
	public GemData(GemData pData)
	{
		collectID = pData.collectID;

        stats = pData.stats;
		option = pData.option;
	}
	
    public EntityAbilities GetAbilities()
    {
        EntityAbilities abilities = new EntityAbilities();
        abilities = Utils.TransferData(new TransferDataWithMerge (stats, abilities));
           
        return abilities; 
    }

    public int GetID()
    {
        return stats.id;
    }

    public float GetDuration()
    {
        return (float)stats.optionDuration;
    }

    /// <summary>
    /// Includes any stacked chance, so a gem stacked with another of chance 10 reports its own
    /// chance plus 10.
    /// </summary>
    public float GetChance()
    {
        return (float)stats.optionChance + stackChance;
    }

    public float GetValue()
    {
        return (float)stats.optionValue;
    }

    public float GetCD()
    {
        return (float)stats.optionCooldown;
    }

    public string GetScript()
    {
        return option.script;
    }

    public string GetOptionContent()
    {
        return Localization.Get(option.localizationKey);
    }

    public int GetOptionValueMutipleFactor()
    {
        return option.multiple;
    }

    public rot.config.GemType GetGemType()
    {
        return stats.type;
    }

    /// <summary>
    /// Returns 0 for different options, the same as for an exact tie. For matching options it
    /// orders by chance, then value, then duration. For example, chances 10 and 10 with values 5
    /// and 3 give 1.
    /// </summary>
    public int CompareOption(GemData pGem)
    {
        if (option.id != pGem.option.id) 
        { 
            return 0; 
        }
        else
        { 
            int chanceCompare = GetChance().CompareTo(pGem.GetChance());
            int valueCompare = GetValue().CompareTo(pGem.GetValue());
            int durationCompare = GetDuration().CompareTo(pGem.GetDuration());
            return chanceCompare != 0 ? chanceCompare : (valueCompare != 0 ? valueCompare : durationCompare);   
        }
    }

    /// <summary>
    /// Adds the other gem's full chance, including its own stacked part, only when option ids
    /// match, and reports whether it merged.
    /// </summary>
    public bool StackOption(GemData pGem)
    {
        if (option.id != pGem.option.id)
        {
            return false;
        }
        else
        {
            stackChance += pGem.GetChance();
            return true;
        }
    }
}
