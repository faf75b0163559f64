// The strength of the tower traps until `threshold` seconds of the battle: how many fall at once (one of `amount`),
// their radius and their damage (percent of the leader's current health).
public class TrapInfo
{
	public float threshold;
	public int[] amount = new int[] { 1 };
	public float range;
	public float damage;
}
