using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	// A dungeon's result panel: it takes the battle's stars and time (FinishBattleSignal), shows when the result pops
	// (PopupResultSignal), fills the heroes' exp bars when asked, and its buttons go on: the next or the previous dungeon
	// or this one again (their briefing opens), the world map, or home.
	public class ResultPanelMediator : Mediator
	{
		[Inject]
		public ResultPanelView view { get; set; }

		[Inject]
		public PopupResultSignal popupSignal { get; set; }

		[Inject]
		public FinishBattleSignal finishSignal { get; set; }

		[Inject]
		public OnShowResultHeroExpSignal showHeroExpSignal { get; set; }

		public override void OnRegister()
		{
			view.nextBtn.clickSignal.AddListener(Next);
			view.previousBtn.clickSignal.AddListener(Previous);
			view.replayBtn.clickSignal.AddListener(Replay);
			view.mapBtn.clickSignal.AddListener(GoToMap);
			view.homeBtn.clickSignal.AddListener(GoToHome);
			popupSignal.AddListener(view.Show);
			finishSignal.AddListener(view.SetResult);
			showHeroExpSignal.AddListener(view.ShowExpAndLevel);

			view.Init();
			view.Hide();
		}

		public override void OnRemove()
		{
			view.nextBtn.clickSignal.RemoveListener(Next);
			view.previousBtn.clickSignal.RemoveListener(Previous);
			view.replayBtn.clickSignal.RemoveListener(Replay);
			view.mapBtn.clickSignal.RemoveListener(GoToMap);
			view.homeBtn.clickSignal.RemoveListener(GoToHome);
			popupSignal.RemoveListener(view.Show);
			finishSignal.RemoveListener(view.SetResult);
			showHeroExpSignal.RemoveListener(view.ShowExpAndLevel);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		private void Next()
		{
			DungeonInfo current = Service.Get<DungeonData>().CurrentDungeon;
			int next = Service.Get<ConfigManager>().GetDungeonConfig().GetNextDungeon(current.id, current.mode);
			if (next != DungeonConfig.END_OF_SCENARIO && Service.Get<WorldMapData>().IsScenarioUnlocked(next))
				OpenBriefing(next);
			else
				GoToMap();
		}

		private void Previous()
		{
			int previous = Service.Get<DungeonData>().CurrentDungeon.id - 1;
			if (Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(previous) != null)
				OpenBriefing(previous);
			else
				GoToMap();
		}

		private void Replay()
		{
			OpenBriefing(Service.Get<DungeonData>().CurrentDungeon.id);
		}

		private void OpenBriefing(int dungeonId)
		{
			view.Hide();
			Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(dungeonId);
			Service.Get<SignalManager>().showDungeonBriefingPopupSignal.Dispatch();
		}

		private void GoToMap()
		{
			view.Hide();
			WorldMapTools.BackToWorldMap();
		}

		private void GoToHome()
		{
			view.Hide();
			Service.Get<SignalManager>().loadMainSceneSignal.Dispatch();
		}
	}
}
