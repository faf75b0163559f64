using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

// The popup notify queue's turn for the first main quest: show the main quest notice, which goes on with the queue.
public class ShowFirstMainQuestPopupNotifyCmd : Command
{
	[Inject]
	public ShowPopupNotifyParameter parameter { get; set; }

	public override void Execute()
	{
		Service.Get<SignalManager>().showMainQuestNotiPopupSignal.Dispatch(parameter);
	}
}
