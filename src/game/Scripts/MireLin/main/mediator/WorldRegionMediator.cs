using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.mediator
{
	public class WorldRegionMediator : Mediator
	{
		[Inject]
		public WorldRegionView view { get; set; }

		[Inject]
		public FinishLoadWorldMapSignal finishLoadWorldMapSignal { get; set; }

		[Inject]
		public MoveToWorldMapRegion moveToWorldMapRegion { get; set; }

		[Inject]
		public UpdateWorldMapDifficultySignal updateDifficultySignal { get; set; }

		public override void OnRegister()
		{
			view.nextBtn.clickSignal.AddListener(NextRegion);
			view.previousBtn.clickSignal.AddListener(PreviousRegion);
			moveToWorldMapRegion.AddListener(MoveToDungeon);
			updateDifficultySignal.AddListener(view.RefreshCurrentRegion);
			view.Init();
			finishLoadWorldMapSignal.Dispatch();
		}

		public override void OnRemove()
		{
			view.nextBtn.clickSignal.RemoveListener(NextRegion);
			view.previousBtn.clickSignal.RemoveListener(PreviousRegion);
			moveToWorldMapRegion.RemoveListener(MoveToDungeon);
			updateDifficultySignal.RemoveListener(view.RefreshCurrentRegion);
		}

		private void NextRegion()
		{
			view.MoveToAnotherRegion(true);
		}

		private void PreviousRegion()
		{
			view.MoveToAnotherRegion(false);
		}

		// MoveToWorldMapRegion carries a dungeon id: show the region that holds it.
		private void MoveToDungeon(int dungeonId)
		{
			StartCoroutine(view.MoveToRegionByDungeonId(dungeonId));
		}
	}
}
