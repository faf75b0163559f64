using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class WorldMapMediator : Mediator
	{
		[Inject]
		public WorldMapView view { get; set; }

		[Inject]
		public HideWorldMapSignal hideWorldMapSignal { get; set; }

		[Inject]
		public ReShowWorldMapSignal reShowWorldMapSignal { get; set; }

		public override void OnRegister()
		{
			hideWorldMapSignal.AddListener(view.Hide);
			reShowWorldMapSignal.AddListener(view.Show);
			view.Init();
		}

		public override void OnRemove()
		{
			hideWorldMapSignal.RemoveListener(view.Hide);
			reShowWorldMapSignal.RemoveListener(view.Show);
		}

		private void OnDestroy()
		{
			OnRemove();
		}
	}
}
