/*
 * Relays mate selection for a hire-hero row: a selection raised by the row view is rebroadcast on
 * the shared SelectMateSignal, and every row's view listens to that signal, so each selection
 * reaches all rows.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.mediator
{
	public class GuildHireHeroRowMediator : Mediator
	{
		[Inject]
		public GuildHireHeroRowView view { get; set; }

		[Inject]
		public SelectMateSignal selectMateSignal { get; set; }

		public override void OnRegister()
		{
			base.OnRegister();
			view.selectMateSignal.AddListener(SendSelectMate);
			selectMateSignal.AddListener(view.OnSelectMate);
		}
		
		public override void OnRemove()
		{
			base.OnRemove();
			view.selectMateSignal.RemoveListener(SendSelectMate);
			selectMateSignal.RemoveListener(view.OnSelectMate);
		}

		void SendSelectMate(string mateID)
		{
			selectMateSignal.Dispatch(mateID);
		}

		/// <summary>
		/// Destroying the row runs OnRemove, so both listeners are detached.
		/// </summary>
		void OnDestroy()
		{
			OnRemove();
		}
	}
}
