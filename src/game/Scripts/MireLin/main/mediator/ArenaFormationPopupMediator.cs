using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	// Closes the arena formation popup on HideArenaFormationPopupSignal, and shows the team's new power when its
	// formation changed.
	public class ArenaFormationPopupMediator : Mediator
	{
		[Inject]
		public ArenaFormationPopup view { get; set; }

		[Inject]
		public HideArenaFormationPopupSignal hideSignal { get; set; }

		[Inject]
		public OnChangeTeamFormationIdSuccess onChangeTeamFormationIdSuccess { get; set; }

		public override void OnRegister()
		{
			hideSignal.AddListener(view.Hide);
			onChangeTeamFormationIdSuccess.AddListener(view.RefreshPower);
		}

		public override void OnRemove()
		{
			hideSignal.RemoveListener(view.Hide);
			onChangeTeamFormationIdSuccess.RemoveListener(view.RefreshPower);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
