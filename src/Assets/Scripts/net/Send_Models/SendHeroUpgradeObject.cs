// The hero upgrade request kept until the server answers: the hero and the heroes used up as material.
public class SendHeroUpgradeObject
{
	public int collectedHeroId;
	public int[] materials;

	public SendHeroUpgradeObject(int collectedHeroId, int[] materials)
	{
		this.collectedHeroId = collectedHeroId;
		this.materials = materials;
	}
}
