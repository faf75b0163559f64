using System;

// One step of a tutorial group: it waits for its key, then runs its start step and shows its dialog or pointer;
// when the player is done with it, its complete step runs (that usually moves the group to the next stage).
public class TutorialStage
{
	public TutorialKey key;
	public ITutParameter parameter;
	// While the stage shows, the rest of the screen takes no touches.
	public bool blockInput;
	public TutDisableWhenComplete disableWhenComplete;

	private Action onStart;
	private TutorialStageDelegate onComplete;

	public TutorialStage(TutorialKey key, ITutParameter parameter, bool blockInput, Action onStart, TutorialStageDelegate onComplete, TutDisableWhenComplete disableWhenComplete)
	{
		this.key = key;
		this.parameter = parameter;
		this.blockInput = blockInput;
		this.onStart = onStart;
		this.onComplete = onComplete;
		this.disableWhenComplete = disableWhenComplete;
	}

	public void Start()
	{
		if (onStart != null)
		{
			onStart();
		}
	}

	public void Complete()
	{
		if (onComplete != null)
		{
			onComplete(key, this);
		}
	}
}
