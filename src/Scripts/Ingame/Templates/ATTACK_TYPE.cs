// A hero's attack kind, numbered as HeroConfig's AttackType (melee 0, range 1).
public enum ATTACK_TYPE
{
	MELEE = 0,
	RANGE = 1
}
