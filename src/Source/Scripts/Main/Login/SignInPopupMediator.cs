using rot.main.signals;
using strange.extensions.mediation.impl;

public class SignInPopupMediator : Mediator
{
	[Inject]
	public LoginCompletedSignal loginCompletedSignal { get; set; }
	[Inject]
	public SignInPopup view { get; set; }

	public override void OnRegister()
	{
		loginCompletedSignal.AddListener(view.Hide);
	}

	public override void OnRemove()
	{
		loginCompletedSignal.RemoveListener(view.Hide);
	}

	private void OnDestroy()
	{
		OnRemove();
	}
}
