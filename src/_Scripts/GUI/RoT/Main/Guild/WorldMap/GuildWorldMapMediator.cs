/*
 * Binds the hide and reshow world map signals to the guild world map view's Hide and Show, and
 * initializes the view on register. OnRemove detaches both listeners, and OnDestroy calls OnRemove
 * so they are removed when the object is destroyed.
 */
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.mediator
{
	public class GuildWorldMapMediator : Mediator
	{
		[Inject]
		public GuildWorldMapView view { set; get; }
		
		[Inject]
		public HideWorldMapSignal hideWorldMapSignal { get; set; }
		
		[Inject]
		public ReShowWorldMapSignal reShowWorldMapSignal { get; set; }
		
		public override void OnRegister ()
		{
			base.OnRegister ();
			hideWorldMapSignal.AddListener (view.Hide);
			reShowWorldMapSignal.AddListener (view.Show);
			view.Init ();
		}
		
		public override void OnRemove ()
		{
			base.OnRemove ();
			hideWorldMapSignal.RemoveListener (view.Hide);
			reShowWorldMapSignal.RemoveListener (view.Show);
		}
		
		private void OnDestroy ()
		{
			OnRemove ();
		}

		private void ChangeRegion (int regionIndex)
		{
			DLog.Log ("change: " + regionIndex);
		}
	}
}
