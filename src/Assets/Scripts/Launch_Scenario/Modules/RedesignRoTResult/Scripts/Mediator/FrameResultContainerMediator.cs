/*
 * Wires the reward frame view to the injected title-animation-end signal: registration resets the
 * view and subscribes Show, and removal unsubscribes it.
 */
using UnityEngine;

namespace rot.main.mediator
{
	public class FrameResultContainerMediator : strange.extensions.mediation.impl.Mediator
	{
		[Inject]
		public rot.main.view.FrameResultContainer view{get; set;}

		[Inject]
		public rot.main.signals.OnResultTitleAnimEndSignal startSignal {get; set;}

		public override void OnRegister ()
		{
			startSignal.AddListener (view.Show);
			view.Init ();
		}

		public override void OnRemove ()
		{
			startSignal.RemoveListener (view.Show);
		}

		/// <summary>
		/// Also unsubscribes on destroy, so the signal stops calling Show on a destroyed view.
		/// </summary>
		private void OnDestroy ()
		{
			OnRemove ();
		}
	}
}
