/*
 * Three defense mode difficulty levels, ONE through THREE, valued 0 to 2.
 */
namespace rot.main.defense {
	public enum DefenseModeDifficulty
	{
		ONE,
		TWO,
		THREE
	}
}
