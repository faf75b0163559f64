/*
 * Hides the guild dungeon node when the mediator registers and forwards region change signals to
 * the view. OnClick dispatches the dungeon data load first and the info popup second, both with
 * the node's dungeon id. That order lets the popup read the loaded data. OnDestroy calls OnRemove
 * so the region listener is detached.
 */
using rot.main.datamanager;
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.mediator
{
	public class GuildDungeonNodeMediator : Mediator
	{
		[Inject]
		public GuildDungeonNodeView view { set; get; }
		
		[Inject]
		public WorldMapChangeRegionSignal changeRegionSignal { get; set; }
		
		public override void OnRegister ()
		{
			base.OnRegister ();
			changeRegionSignal.AddListener (ChangeRegion);
			view.Hide ();
		}
		
		public override void OnRemove ()
		{
			base.OnRemove ();
			changeRegionSignal.RemoveListener (ChangeRegion);
		}
		
		private void OnDestroy ()
		{
			OnRemove ();
		}

		private void OnClick ()
		{
			Service.Get<SignalManager> ().loadDungeonDataSignal.Dispatch (view.GetDungeonID ());
			Service.Get<SignalManager> ().showGuildDungeonInfoPopupSignal.Dispatch (view.GetDungeonID ());
		}

		private void ChangeRegion ()
		{
			view.OnChangeRegion ();
		}
		
	}
}
