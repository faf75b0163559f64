/*
 * Links one mate row to the shared SelectMateSignal. A click in the row is re-sent on that signal,
 * and each dispatch reaches OnSelectMate on every registered row. Destroying the row removes both
 * listeners.
 */
using strange.extensions.mediation.impl;
using rot.main.signals;

public class SwitchMateRowMediator : Mediator
{
	[Inject]
    public SwitchMateRowView view { get; set; }

	public override void OnRegister ()
	{
		view.selectMateSignal.AddListener(SendSelectMate);
		selectMateSignal.AddListener(view.OnSelectMate);
	}

	public override void OnRemove ()
	{
		view.selectMateSignal.RemoveListener(SendSelectMate);
		selectMateSignal.RemoveListener(view.OnSelectMate);

	}

	void SendSelectMate(string mateID)
	{
		selectMateSignal.Dispatch(mateID);
	}

	void OnDestroy()
	{
		OnRemove();
	}

	[Inject]
	public SelectMateSignal selectMateSignal { get; set; }
}
