/*
 * Story step for a tower: it pauses the battle around its dialogs, also pauses and resumes all
 * RotCoroutiner coroutines around the end dialogs, and saves completion as STEP_TOWER plus
 * dungeonId, e.g. 200003 for id 3.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.utils;
using UnityEngine;

namespace rot.main.story
{
	public class TowerStoryData : AbsStoryData
	{
		public int dungeonId;

		public TowerStoryData(StoryStepConfig config) : base(config)
		{
		}

		/// <summary>
		/// dungeonId is set after base.Init, which does not read it, so it is in place before
		/// GetStepId can be called.
		/// </summary>
		protected override void Init(StoryStepConfig config)
		{
			base.Init(config);

			dungeonId = config.dungeonId;
		}

		protected override void OnShowDialogTriggerInStart()
		{
			Service.Get<SignalManager>().pauseBattleSignal.Dispatch(true);
		}

		protected override void OnCompleteDialogTriggerInStart()
		{
			Service.Get<SignalManager>().pauseBattleSignal.Dispatch(false);
		}

		protected override void OnShowDialogTriggerInEnd()
		{
			Service.Get<SignalManager>().pauseBattleSignal.Dispatch(true);
			RotCoroutiner.PauseAllCoroutine();
		}

		protected override void OnCompleteDialogTriggerInEnd()
		{
			Service.Get<SignalManager>().pauseBattleSignal.Dispatch(false);
			RotCoroutiner.ResumeAllCoroutine();
		}

		protected override void OnShowDialogTriggerInSpecial()
		{
			Service.Get<SignalManager>().pauseBattleSignal.Dispatch(true);
		}

		protected override void OnCompleteDialogTriggerInSpecial()
		{
			Service.Get<SignalManager>().pauseBattleSignal.Dispatch(false);
		}

		protected override int GetStepId()
		{
			return StoryLineManager.STEP_TOWER + dungeonId;
		}
	}
}
