using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.main.view;
using rot.net.model.send;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	// The arena team's formation: shows the team the arena screens edit, sends a chosen formation to the server,
	// and shows the team again when the server took it or the player switched teams.
	public class ArenaTeamFormationMediator : Mediator
	{
		[Inject]
		public TeamFormationEditView view { get; set; }

		[Inject]
		public OnChangeTeamFormationIdSuccess onChangeTeamFormationIdSuccess { get; set; }

		[Inject]
		public OnChangeArenaTeamSelectSignal onChangeArenaTeamSelectSignal { get; set; }

		public override void OnRegister()
		{
			view.changeFormationSignal.AddListener(ChangeFormation);
			onChangeTeamFormationIdSuccess.AddListener(view.Refresh);
			onChangeArenaTeamSelectSignal.AddListener(ShowTeam);
			ShowTeam();
		}

		public override void OnRemove()
		{
			view.changeFormationSignal.RemoveListener(ChangeFormation);
			onChangeTeamFormationIdSuccess.RemoveListener(view.Refresh);
			onChangeArenaTeamSelectSignal.RemoveListener(ShowTeam);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		void ShowTeam()
		{
			view.Show(Service.Get<GameStaticData>().arenaTeamType == ArenaTeamType.ATTACK ? Purpose.ARENA_ATTACK : Purpose.ARENA_DEFENSE);
		}

		void ChangeFormation(int formationId)
		{
			Service.Get<SignalManager>().sendChangeTeamFormationIdSignal.Dispatch(new SendChangeFormation(formationId, view.GetPurpose()));
		}
	}
}
