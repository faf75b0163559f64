// How a hero attacks (HeroAdvanceStats.attackType in the hero config).
public enum AttackType
{
	melee,
	range
}
