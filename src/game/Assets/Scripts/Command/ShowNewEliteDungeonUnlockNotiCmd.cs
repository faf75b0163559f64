using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

// The popup notify queue's turn for a newly opened elite dungeon: tell the player (once), then go on with the queue.
public class ShowNewEliteDungeonUnlockNotiCmd : Command
{
	[Inject]
	public ShowPopupNotifyParameter parameter { get; set; }

	public override void Execute()
	{
		NewEliteDungeonUnlockData data = Service.Get<NewEliteDungeonUnlockData>();
		int dungeonId = data != null ? data.GetNewEliteDungeon() : 0;
		if (dungeonId <= 0)
		{
			parameter.onContinueQueue.Execute();
			return;
		}
		data.Reset();
		string content = string.Format(LocalizationText.NEW_ELITE_DUNGEON_UNLOCK, dungeonId);
		Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(content, LocalizationText.OK, parameter.onContinueQueue));
	}
}
