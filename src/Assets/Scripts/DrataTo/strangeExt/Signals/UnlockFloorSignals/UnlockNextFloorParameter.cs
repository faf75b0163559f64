// The tower floor just cleared, whose next floor opens.
public class UnlockNextFloorParameter
{
	public int towerId;
	public int floorId;

	public UnlockNextFloorParameter(int towerId, int floorId)
	{
		this.towerId = towerId;
		this.floorId = floorId;
	}
}
