/*
 * Mediator that initializes its PvpTeamStatsView on registration; it also gets an injected
 * CacheServerRequestData, and its remove and destroy handlers do nothing.
 */
using rot.main.view;
using rot.main.mediator;
using rot.main.signals;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.mediator {
	public class PvpTeamStatsMediator : Mediator {
		[Inject]
		public PvpTeamStatsView view { get; set; }

		[Inject]
		public CacheServerRequestData cacheServerRequestData { get; set; }

		public override void OnRegister ()
		{
            view.Init();

		}

		public override void OnRemove ()
		{		
		}

        private void OnDestroy()
        {
        }

    }
}
