// Asks whether to visit another player ({displayName, userId}); on yes it keeps the visit's team and way back and
// reads the player's data from the server (OnReadUserDetailInfoCommand then starts the visit).
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

public class ShowVisitUserConfirmPopupCmd : Command
{
	[Inject]
	public Purpose teamID { get; set; }

	[Inject]
	public string[] user { get; set; }

	[Inject]
	public EventDelegate exitDelegate { get; set; }

	public override void Execute()
	{
		string displayName = user[0];
		string userId = user[1];
		Purpose team = teamID;
		EventDelegate exit = exitDelegate;
		EventDelegate onYes = new EventDelegate(() =>
		{
			GameStaticData data = Service.Get<GameStaticData>();
			data.visitUserParameter = new VisitUserParameter(userId, team, exit);
			data.readUserDetailGoal = ReadUserDetailGoal.VISIT;
			Service.Get<SignalManager>().sendReadUserDetailInfoSignal.Dispatch(userId);
		});
		string content = string.Format(LocalizationText.DO_YOU_WANT_VISIT, displayName);
		Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(string.Empty, content, null, onYes));
	}
}
