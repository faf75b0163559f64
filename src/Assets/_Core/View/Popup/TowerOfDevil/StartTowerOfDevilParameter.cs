// The tower floor to start a battle on.
public class StartTowerOfDevilParameter
{
	public int towerId;
	public int floorId;

	public StartTowerOfDevilParameter(int towerId, int floorId)
	{
		this.towerId = towerId;
		this.floorId = floorId;
	}
}
