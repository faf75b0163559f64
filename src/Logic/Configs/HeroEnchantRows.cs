// The rows of the hero enchant (upgrade) config that HeroEnchantManager reads.

// What one upgrade level adds to a hero (HeroEnchantManager.enchantStats, by hero id).
public class HeroEnchantStats
{
	public double atkPw { get; set; }
	public double def { get; set; }
	public double hp { get; set; }
}

// How material heroes feed an upgrade: the percent of their own upgrade level added (arate), and the multiplier.
public class HeroEnchantMul
{
	public int id { get; set; }
	public int arate { get; set; }
	public int multiple { get; set; }
}

// The exp a hero of a grade needs per upgrade level, gives as material, and its highest upgrade level.
public class HeroEnchantExp
{
	public int grade { get; set; }
	public int neededExp { get; set; }
	public int providedExp { get; set; }
	public int maxlevel { get; set; }
}

// The gold an upgrade costs per exp point, by grade.
public class HeroEnchantGold
{
	public int grade { get; set; }
	public int goldPerOne { get; set; }
}
