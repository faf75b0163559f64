using System.Collections.Generic;
using drataTo.Utils.Core;

// A tutorial group (TutorialGroupN, N its id in the user's tutorial progress): its stages in order, when it may start
// (Condition) and whether the user's data can't carry it (IsErrorData: it is then passed over).
public abstract class ITutorialGroup
{
	public string name;
	private readonly List<TutorialStage> stages = new List<TutorialStage>();

	public ITutorialGroup(string name)
	{
		this.name = name;
	}

	public List<TutorialStage> Stages
	{
		get { return stages; }
	}

	protected void AddStage(TutorialStage stage)
	{
		stages.Add(stage);
	}

	public virtual bool Condition()
	{
		return true;
	}

	public virtual bool IsErrorData()
	{
		return false;
	}

	// Moves the group on to the stage after this one (it starts at once when it waits for the same key).
	protected void NextStage(TutorialKey key, TutorialStage stage)
	{
		TutorialManager manager = Service.Get<TutorialManager>();
		if (manager != null)
		{
			manager.NextStage(this, stage);
		}
	}

	protected void NextStageDelegate(TutorialKey key, TutorialStage stage)
	{
		NextStage(key, stage);
	}

	// The stage is done and the next one waits for its own key.
	protected void EmptyDelegate(TutorialKey key, TutorialStage stage)
	{
	}
}
