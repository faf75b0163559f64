/*
 * Subscribes the hire-heroes table to switch-mate updates and only then calls Init, which loads
 * the hire list and dispatches the SignalManager's update signal; OnDestroy runs OnRemove to
 * unsubscribe.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.mediator
{
	public class GuildHireHeroesTableMediator : Mediator
	{
		[Inject]
		public GuildHireHeroesTable view { get; set; }
		[Inject]
		public OnUpdateSwitchMateSignal onUpdateSwitchMateSignal { get; set; }
		
		public override void OnRegister()
		{
			onUpdateSwitchMateSignal.AddListener(view.OnUpdateSwitchMate);
			view.Init();
		}

		public override void OnRemove()
		{
			onUpdateSwitchMateSignal.RemoveListener(view.OnUpdateSwitchMate);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
