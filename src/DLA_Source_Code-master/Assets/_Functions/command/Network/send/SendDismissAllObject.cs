// Takes a hero out of every team it stands in (DissmissAllSignal), then runs onSuccess or onFailure.
public class SendDismissAllObject
{
	public int collectedHeroId;
	public EventDelegate onSuccess;
	public EventDelegate onFailure;

	public SendDismissAllObject(int collectedHeroId, EventDelegate onSuccess = null, EventDelegate onFailure = null)
	{
		this.collectedHeroId = collectedHeroId;
		this.onSuccess = onSuccess == null ? new EventDelegate() : onSuccess;
		this.onFailure = onFailure == null ? new EventDelegate() : onFailure;
	}
}
