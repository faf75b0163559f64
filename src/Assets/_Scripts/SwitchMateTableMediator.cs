/*
 * Connects SwitchMateTable to its signals. On register it first subscribes OnUpdateSwitchMate and
 * then requests the mates, so the reply cannot arrive before a listener exists. OnDestroy runs
 * OnRemove to unsubscribe.
 */
using strange.extensions.mediation.impl;
using rot.main.signals;
using rot.main.datamanager;
using rot.main.story;


public class SwitchMateTableMediator : Mediator
{
    [Inject]
    public SwitchMateTable view { get; set; }

	public override void OnRegister ()
	{
		onUpdateSwitchMateSignal.AddListener(view.OnUpdateSwitchMate);

		sendGetSwitchMatesSignal.Dispatch();
	}

    public override void OnRemove ()
	{
		onUpdateSwitchMateSignal.RemoveListener(view.OnUpdateSwitchMate);
	}

    void OnDestroy()
	{
		OnRemove();
	}

    [Inject]
    public OnUpdateSwitchMateSignal onUpdateSwitchMateSignal { get; set; }

	[Inject]
	public SendGetSwitchMatesSignal sendGetSwitchMatesSignal { get; set; }
}
