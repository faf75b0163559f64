using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

// A story or tutorial step that gives a reward: keep the request (OnTutorialPrepareDataCommand reads its type) and ask
// the server to prepare the step's data (TUTORIAL_PREPARE_DATA answers with the rewards).
public class SendStepRewardCmd : Command
{
	[Inject]
	public StepRewardRequest request { get; set; }

	public override void Execute()
	{
		Service.Get<CacheServerRequestData>().stepRewardRequest = request;
		Service.Get<SignalManager>().sendTutorialPrepareDataSignal.Dispatch(request.stepId);
	}
}
