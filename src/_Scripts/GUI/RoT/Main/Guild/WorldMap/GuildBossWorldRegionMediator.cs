/*
 * Connects the guild boss world region view to its signals. The next and previous buttons move to
 * another region only when the target world exists in the joined guild. Otherwise, they show a
 * "not unlocked" error popup. The refresh signal redraws the current region. OnRegister
 * initializes the view before announcing that the world map finished loading. OnRemove detaches
 * the same three listeners that OnRegister adds.
 */
using rot.config;
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.view;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.main.guild;

namespace rot.main.mediator
{
	public class GuildBossWorldRegionMediator : Mediator
	{
		[Inject]
		public GuildBossWorldRegionView view { get; set; }

		[Inject]
		public FinishLoadWorldMapSignal finishLoadWorldMapSignal { get; set; }
		
		[Inject]
		public RefreshGuildMapSignal refreshSignal { get; set; }
	
		public override void OnRegister ()
		{
			base.OnRegister ();
			this.view.nextBtn.clickSignal.AddListener (NextRegion);
			this.view.previousBtn.clickSignal.AddListener (PreviousRegion);
			refreshSignal.AddListener (this.view.RefreshCurrentRegion);
			view.Init ();
			// Dispatched only after view.Init, so listeners see an initialized map.
			finishLoadWorldMapSignal.Dispatch ();
		}
		
		public override void OnRemove ()
		{
			base.OnRemove ();
			this.view.nextBtn.clickSignal.RemoveListener (NextRegion);
			this.view.previousBtn.clickSignal.RemoveListener (PreviousRegion);
			refreshSignal.RemoveListener (this.view.RefreshCurrentRegion);
		}
		
		private void NextRegion ()
		{
			// IsValidToMove wraps around the ends. PlayBgm runs after the move, so it uses the new
			// region index.
			if (view.IsValidToMove (true)) {
				view.MoveToAnotherRegion (true);
				view.PlayBgm ();
			} else {
				ShowUnableToMove ();
			}
		}
		
		private void PreviousRegion ()
		{
			if (view.IsValidToMove (false)) {
				view.MoveToAnotherRegion (false);
				view.PlayBgm ();
			} else {
				ShowUnableToMove ();
			}
		}
		
		private void ShowUnableToMove ()
		{
			Service.Get<SignalManager> ().showErrorPopupSignal.Dispatch (
				new ErrorPopupParameter (
				LocalizationText.GUILD_MAP_WORLD_NOT_UNLOCKED,
				LocalizationText.OK_UPCASE,
				null,
				ErrorPopupPriority.DEFAULT
			)
			);
		}
	}
}
