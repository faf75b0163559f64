using strange.extensions.command.impl;

// Takes a hero out of every team: one dismiss request for all teams (Purpose.ALL); OnHeroDismissCommand empties the
// teams when the server agrees and runs onSuccess.
public class DissmissAllCmd : Command
{
	[Inject]
	public SendDismissAllObject dismissAllObj { get; set; }

	[Inject]
	public SendHeroDismissSignal sendHeroDismissSignal { get; set; }

	public override void Execute()
	{
		if (!drataTo.Utils.Core.Service.Get<UserTeam>().InTeam(dismissAllObj.collectedHeroId))
		{
			dismissAllObj.onSuccess.Execute();
			return;
		}
		sendHeroDismissSignal.Dispatch(new SendHeroDismissObject(dismissAllObj.collectedHeroId, Purpose.ALL, dismissAllObj.onSuccess, dismissAllObj.onFailure));
	}
}
