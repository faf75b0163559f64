using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

// The popup notify queue's turn for the story reward: show it, and go on with the queue when it is closed.
public class ShowStoryLineRewardNotifyCmd : Command
{
	[Inject]
	public ShowPopupNotifyParameter parameter { get; set; }

	public override void Execute()
	{
		Service.Get<SignalManager>().showStoryLineRewardPopupSignal.Dispatch(parameter.onContinueQueue);
	}
}
