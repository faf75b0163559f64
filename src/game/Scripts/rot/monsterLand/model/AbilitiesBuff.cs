/// <summary>
/// Holds eleven double buff values as settable properties, three named as rate increases and eight
/// as flat additions, with no logic of its own.
/// </summary>
public class AbilitiesBuff
{
	public double incRateAtkPow { get; set; }

	public double incRateDefPow { get; set; }

	public double incRateMaxHP { get; set; }

	public double addCriChance { get; set; }

	public double addDodge { get; set; }

	public double addCCRes { get; set; }

	public double addAtkSpd { get; set; }

	public double addSkillPow { get; set; }

	public double addResMelee { get; set; }

	public double addResRanged { get; set; }

	public double addIgnoreDefense { get; set; }
}
