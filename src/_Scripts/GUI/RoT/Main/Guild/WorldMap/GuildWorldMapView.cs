/*
 * The root popup of the guild world map. Awake requests a user resources panel showing GC, gold
 * and gems under the WORLD_MAP title, then switches scenario mode to GUILD. The panel's back
 * action sets dungeon mode back to NORMAL before going to the guild hometown. Each enable hides
 * the hero model and triggers the guild scenario tutorial. Init dispatches the GUILD mode switch
 * again.
 */
using System;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	public class GuildWorldMapView : BasePopup
	{
		protected override void Awake ()
		{
			base.Awake ();
			EventDelegate backAction = new EventDelegate (delegate() {
				Service.Get<GameStaticData> ().dungeonMode = DungeonMode.NORMAL;
				Service.Get<SignalManager> ().goToGuildHomeTownSignal.Dispatch ();
			});
			Service.Get<SignalManager> ().instantiateUserResourcesPanelSignal.Dispatch (
				new InstantiateUserResourcesPanelParameter (
					gameObject,
					new UpdateType[] {
					UpdateType.GC,
					UpdateType.GOLD,
					UpdateType.GEM
				},
				LocalizationText.WORLD_MAP,
				backAction,
				UserResourcesLeftCornerType.None
				)
			);
			// The panel is looked up right after the dispatch, so it must already be a child of
			// this object at this point.
			UserResourcesView userResourcesView = gameObject.GetComponentInChildren<UserResourcesView> ();
			userResourcesView.DisableResourcesBg ();
			Service.Get<SignalManager> ().changeScenarioModeSignal.Dispatch (DungeonMode.GUILD);
		}
		
		protected override void onEnable ()
		{
			base.onEnable ();
			Service.Get<GameStaticData> ().DisableHeroModel ();
			Service.Get<TutorialManager> ().Dispatch (TutorialKey.GUILD_SCENARIO);
		}

		public void	Init ()
		{
			Service.Get<SignalManager> ().changeScenarioModeSignal.Dispatch (DungeonMode.GUILD);
		}
		
		public void Show ()
		{
			NGUITools.SetActive (this.gameObject, true);
		}
		
		public void Hide ()
		{
			NGUITools.SetActive (this.gameObject, false);
		}
	}
}
