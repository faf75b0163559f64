// The tower floor the player has started, kept until the battle ends.
public class SavePlayFloorParameter
{
	public int towerId;
	public int floorId;

	public SavePlayFloorParameter(int towerId, int floorId)
	{
		this.towerId = towerId;
		this.floorId = floorId;
	}
}
