/*
 * Connects the cave battle result view to the battle signals. Setup runs in order: FinishBattle
 * fills the view with stars and duration, the popup-result signal shows the view and asks the
 * battle scene to exit, and the plunder-result signal passes rewards straight to the view.
 * OnRegister starts the view hidden. The Leave and Statistics buttons go back to the offline-mode
 * place or open the statistics popup.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using rot.main.datamanager.pvpData;
using rot.main.datamanager;
using rot.main.signals;
using drataTo.Utils.Core;

namespace rot.main.view
{
	public class CaveBattleResultMediator : Mediator
	{
		[Inject] public CaveBattleResult view { get; set; }

		[Inject] public FinishBattleSignal finishBattleSignal {get;set;}
		[Inject] public PopupResultSignal resultSignal {get;set;}

		[Inject] public GoldCavePlunderResultSignal goldCavePlunderResultSignal {get;set;}

		public override void OnRegister()
		{
			finishBattleSignal.AddListener(FinishBattle);
			resultSignal.AddListener(Show);
			goldCavePlunderResultSignal.AddListener(view.UpdateReward);

			this.view.btn_leave.clickSignal.AddListener(Leave);
			this.view.btn_statistic.clickSignal.AddListener(ShowStatistics);

			this.view.Init();
			// The view stays hidden after Init until the popup-result signal calls Show.
			this.view.Hide();
		}
			
		public override void OnRemove()
		{
			finishBattleSignal.RemoveListener(FinishBattle);
			resultSignal.RemoveListener(Show);
			goldCavePlunderResultSignal.RemoveListener(view.UpdateReward);

			this.view.btn_leave.clickSignal.RemoveListener(Leave);
			this.view.btn_statistic.clickSignal.RemoveListener(ShowStatistics);
		}

		void OnDestroy()
		{
			// Listeners are also removed when the object is destroyed, so signals do not call into
			// a destroyed view.
			OnRemove();
		}

		private void FinishBattle(int star, float duration)
		{
			this.view.SetResult(star, duration);
		}

		private void Show()
		{
			this.view.Show();
			Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
		}


		/// <summary>
		/// The callback runs once GoToTakenPlaceManager has finished going back to the offline-mode
		/// place, and it reopens the plunder popup only after a loss. isWin comes from SetResult,
		/// so if SetResult was never called it keeps its default of false and counts as a loss.
		/// </summary>
		private void Leave()
		{
			int place = Service.Get<ConfigManager>().GetTakenPlaceConfig().GetOfflineModePlace();
			Signal onTowerPrepearBack = new Signal();
			onTowerPrepearBack.AddListener(()=> {
				if (!this.view.isWin)
				{
					Service.Get<SignalManager>().showMyMinePlunderPopupSignal.Dispatch();
				}
			});

			Service.Get<GoToTakenPlaceManager>().OnClick(place, onTowerPrepearBack);
		}

		private void ShowStatistics()
		{
			Service.Get<SignalManager>().showStatisticsPopupSignal.Dispatch();
		}
	}
}
