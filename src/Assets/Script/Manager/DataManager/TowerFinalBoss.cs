// The boss of a tower's last floor keeps its wounds between tries: its health left (-1 while untouched).
public class TowerFinalBoss
{
	public int towerId;
	public int currentHp = -1;

	public TowerFinalBoss(int towerId)
	{
		this.towerId = towerId;
	}
}
