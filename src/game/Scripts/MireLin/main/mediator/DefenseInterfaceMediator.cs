using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class DefenseInterfaceMediator : Mediator
	{
		[Inject]
		public DefenseInterfaceView view { get; set; }

		[Inject]
		public ShowNextWaveSignal showNextWaveSignal { get; set; }

		[Inject]
		public HideNextWaveSignal hideNextWaveSignal { get; set; }

		[Inject]
		public ShowMysticChestSignal showMysticChestSignal { get; set; }

		[Inject]
		public UpdateDefensePointUISignal updateDefensePointUISignal { get; set; }

		[Inject]
		public GotoNextDefenseWaveSignal gotoNextDefenseWaveSignal { get; set; }

		public override void OnRegister()
		{
			showNextWaveSignal.AddListener(view.ShowNextWave);
			hideNextWaveSignal.AddListener(view.HideNextWave);
			showMysticChestSignal.AddListener(view.ShowMysticChest);
			updateDefensePointUISignal.AddListener(view.UpdateDefensePoint);
			gotoNextDefenseWaveSignal.AddListener(view.UpdateWave);
			view.Init();
		}

		public override void OnRemove()
		{
			showNextWaveSignal.RemoveListener(view.ShowNextWave);
			hideNextWaveSignal.RemoveListener(view.HideNextWave);
			showMysticChestSignal.RemoveListener(view.ShowMysticChest);
			updateDefensePointUISignal.RemoveListener(view.UpdateDefensePoint);
			gotoNextDefenseWaveSignal.RemoveListener(view.UpdateWave);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
