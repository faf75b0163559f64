// The tower floor whose reward is claimed.
public class ClaimTowerRewardParamater
{
	public int towerId;
	public int floorId;

	public ClaimTowerRewardParamater(int towerId, int floorId)
	{
		this.towerId = towerId;
		this.floorId = floorId;
	}
}
