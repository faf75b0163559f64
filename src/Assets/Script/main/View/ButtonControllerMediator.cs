using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class ButtonControllerMediator : Mediator
	{
		[Inject]
		public ButtonControllerView view { get; set; }

		public override void OnRegister()
		{
			view.autoBtn.clickSignal.AddListener(view.ToggleAuto);
			view.RefreshAuto();
		}

		public override void OnRemove()
		{
			view.autoBtn.clickSignal.RemoveListener(view.ToggleAuto);
		}
	}
}
