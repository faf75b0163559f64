// The traps of one tower of devils: every `delay` seconds traps of `effect` fall on the map's trigger cells.
public class TowerTrapInfo
{
	public int towerId;
	public int delay;
	public string effect;
}
