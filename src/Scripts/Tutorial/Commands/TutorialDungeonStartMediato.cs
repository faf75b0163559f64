using drataTo.Utils.Core;
using strange.extensions.mediation.impl;
using rot.main.signals;

namespace rot.main.view.tutorial
{
	// Starts the tutorial dungeon's battle; when it is first ready, tells the tutorial that the player has entered it.
	public class TutorialDungeonStartMediato : Mediator
	{
		[Inject]
		public TutorialDungeonStart view { get; set; }

		[Inject]
		public OnBattleReadySignal onBattleReadySignal { get; set; }

		public override void OnRegister()
		{
			onBattleReadySignal.AddOnce(OnBattleReady);
			Service.Get<rot.main.datamanager.SignalManager>().startTutorialDungeonSignal.Dispatch();
		}

		public override void OnRemove()
		{
			onBattleReadySignal.RemoveListener(OnBattleReady);
		}

		private void OnBattleReady()
		{
			TutorialManager tutorial = Service.Get<TutorialManager>();
			if (tutorial != null)
			{
				tutorial.Dispatch(TutorialKey.ENTER_DUNGEON_TUT);
			}
		}
	}
}
