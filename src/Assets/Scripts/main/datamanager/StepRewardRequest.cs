// A request for the reward of a finished story or tutorial step; the step id goes to TUTORIAL_PREPARE_DATA
// and the request stays in CacheServerRequestData until the answer comes back.
public class StepRewardRequest
{
	public StepType type;
	public int stepId;
	public bool isShowImmediately;
	public string additional;

	public StepRewardRequest(StepType type, int stepId)
	{
		this.type = type;
		this.stepId = stepId;
	}
}
