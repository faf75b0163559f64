using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	// Keeps the arena popup's own line (rank, points) and leader board fresh: when the leader board answer is kept
	// and when the player switches between the attack and the defense team.
	public class SecondArenaPopupMediator : Mediator
	{
		[Inject]
		public SecondArenaPopup view { get; set; }

		[Inject]
		public UpdateSecondArenaPersonalInfoSignal updateSecondArenaPersonalInfoSignal { get; set; }

		[Inject]
		public UpdateCurrentLeaderBoardSignal updateCurrentLeaderBoardSignal { get; set; }

		[Inject]
		public OnChangeArenaTeamSelectSignal onChangeArenaTeamSelectSignal { get; set; }

		public override void OnRegister()
		{
			updateCurrentLeaderBoardSignal.AddListener(OnLeaderBoard);
			onChangeArenaTeamSelectSignal.AddListener(Refresh);
			updateSecondArenaPersonalInfoSignal.Dispatch(view);
		}

		public override void OnRemove()
		{
			updateCurrentLeaderBoardSignal.RemoveListener(OnLeaderBoard);
			onChangeArenaTeamSelectSignal.RemoveListener(Refresh);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		void OnLeaderBoard(rot.sea.pvp.arena.LeaderBoardType type)
		{
			Refresh();
		}

		void Refresh()
		{
			if (view.gameObject.activeInHierarchy)
			{
				view.Show();
			}
		}
	}
}
