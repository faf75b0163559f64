/*
 * Turns one configured story step into three dialog sequences (start, end and special) and plays
 * one of them on request. The constructor calls the virtual Init, which clones each dialog config
 * into the list for its trigger. Start, End and Special each call the subclass's show hook, and
 * then ProcessDialog shows the dialogs one at a time through the signal manager. The last dialog,
 * or a skip, runs the subclass's complete hook. End also saves the step as complete, reports
 * progress and may send a reward request, and the subclasses differ only in their hooks and their
 * step id.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.utils;
using UnityEngine;

namespace rot.main.story
{
	public abstract class AbsStoryData
	{
		/// <summary>
		/// Filled once in Init with clones, so later edits to the config's dialog list do not reach
		/// these sequences.
		/// </summary>
		private List<StoryDialogConfig> listDialogTriggerInStart;
		private List<StoryDialogConfig> listDialogTriggerInEnd;
		private List<StoryDialogConfig> listDialogTriggerInSpecial;

		public StoryWithFeature feature;
		/// <summary>
		/// Stays -1 unless the config sets it; End sends a reward only when the constant config
		/// maps this id to an index other than -1.
		/// </summary>
		public int rewardId = -1;
		public string rewardDescLocalize;

		/// <summary>
		/// Init is virtual and runs here, before any derived constructor body, so subclasses copy
		/// their own config fields inside their Init override.
		/// </summary>
		public AbsStoryData(StoryStepConfig config)
		{
			Init(config);
		}

		protected virtual void Init(StoryStepConfig config)
		{
			listDialogTriggerInStart = new List<StoryDialogConfig>();
			listDialogTriggerInEnd = new List<StoryDialogConfig>();
			listDialogTriggerInSpecial = new List<StoryDialogConfig>();

			feature = config.feature;
			rewardId = config.rewardId;
			rewardDescLocalize = config.rewardDescLocalize;

			var data = config.storyDialogConfigs;
			// Each list keeps config order, and a trigger with no matching case is dropped.
			for (int i = 0; i < data.Count; ++i)
			{
				var dialog = (StoryDialogConfig)data[i].Clone();
				switch (dialog.trigger)
				{
					case DialogTrigger.START:
						listDialogTriggerInStart.Add(dialog);
						break;
					case DialogTrigger.END:
						listDialogTriggerInEnd.Add(dialog);
						break;
					case DialogTrigger.SPECIAL:
						listDialogTriggerInSpecial.Add(dialog);
						break;
				}
			}
		}

		protected abstract void OnShowDialogTriggerInStart();

		protected abstract void OnCompleteDialogTriggerInStart();

		protected abstract void OnShowDialogTriggerInEnd();

		protected abstract void OnCompleteDialogTriggerInEnd();

		protected abstract void OnShowDialogTriggerInSpecial();

		protected abstract void OnCompleteDialogTriggerInSpecial();

		public void Special()
		{
			OnShowDialogTriggerInSpecial();
			EventDelegate finish = new EventDelegate(delegate
			{
				OnCompleteDialogTriggerInSpecial();
			});
			ProcessDialog(0, listDialogTriggerInSpecial, finish);
		}

		public void Start()
		{
			OnShowDialogTriggerInStart();

			EventDelegate finish = new EventDelegate(delegate
			{
				OnCompleteDialogTriggerInStart();
			});

			ProcessDialog(0, listDialogTriggerInStart, finish);
		}

		/// <summary>
		/// Shows dialog number index and recurses with index + 1 from its onComplete, so each
		/// dialog appears only after the previous one is done. An empty list or an index past the
		/// end runs finish at once. Example: with three dialogs, completing index 2 calls back with
		/// 3, which runs finish.
		/// </summary>
		private void ProcessDialog(int index, List<StoryDialogConfig> listDialog, EventDelegate finish)
		{
			if (index < listDialog.Count)
			{
				var config = listDialog[index];
				var data = new ShowDialogParameter(Localization.Get(config.name), Localization.Get(config.content));
				data.anchor = config.anchor;
				data.npc = config.npc;
				// Only the last dialog, e.g. index 2 of 3, is flagged to close the view when it
				// completes, so the earlier ones leave it open for the next.
				data.disableWhenComplete = index >= listDialog.Count - 1;
				data.onComplete = new EventDelegate(delegate
				{
					index++;
					ProcessDialog(index, listDialog, finish);
				});
				// Skipping any dialog runs finish directly, so the remaining dialogs are never
				// shown.
				data.onSkip = new EventDelegate(delegate
				{
					finish.Execute();
				});
				Service.Get<SignalManager>().showStoryLineDialogSignal.Dispatch(data);
			}
			else if (finish != null)
			{
				finish.Execute();
			}
		}

		protected abstract int GetStepId();

		public void End()
		{
			OnShowDialogTriggerInEnd();

			// The step is saved as complete before the reward and the complete hook run, so
			// StoryLineManager stops finding this story from here on.
			EventDelegate finish = new EventDelegate(delegate
			{
				Service.Get<StoryLineManager>().SaveComplete(GetStepId());
				Service.Get<SignalManager>().sendTutorialUpdateProgress.Dispatch(GetStepId());

				ConstantConfig constantConfig = Service.Get<ConfigManager>().GetConstantConfig();
				int rewardIndex = constantConfig.GetRewardIndex(rewardId);
				if (rewardIndex != -1)
				{
					StepRewardRequest rewardRequest = new StepRewardRequest(StepType.STORY, rewardId);
					rewardRequest.additional = rewardDescLocalize;
					Service.Get<SignalManager>().sendStepRewardSignal.Dispatch(rewardRequest);
				}

				OnCompleteDialogTriggerInEnd();
			});
			ProcessDialog(0, listDialogTriggerInEnd, finish);
		}
	}

	public class DungeonStoryData : AbsStoryData
	{
		public int dungeonId;

		public DungeonStoryData(StoryStepConfig config) : base(config)
		{
		}

		/// <summary>
		/// Sets dungeonId before base.Init, which does not read it; TowerStoryData sets it
		/// afterwards, and either order works.
		/// </summary>
		protected override void Init(StoryStepConfig config)
		{
			dungeonId = config.dungeonId;

			base.Init(config);
		}

		protected override void OnShowDialogTriggerInStart()
		{
			// The battle stays paused while start dialogs are shown, and the matching complete
			// hook unpauses it.
			Service.Get<SignalManager>().pauseBattleSignal.Dispatch(true);
		}

		protected override void OnCompleteDialogTriggerInStart()
		{
			Service.Get<SignalManager>().pauseBattleSignal.Dispatch(false);
		}

		protected override void OnShowDialogTriggerInEnd()
		{
			// End dialogs also pause all RotCoroutiner coroutines, which
			// OnCompleteDialogTriggerInEnd resumes.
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
			// Example: dungeonId 7 gives 100007, the id that End saves and StoryLineManager
			// checks.
			return StoryLineManager.STEP_DUNGEON + dungeonId;
		}
	}

	public class EnhanceHeroStoryData : AbsStoryData
	{
		public EnhanceHeroStoryData(StoryStepConfig config) : base(config)
		{
		}

		/// <summary>
		/// All six hooks do nothing here and in the three classes below, and each of those classes
		/// returns one fixed step id with no per-item offset.
		/// </summary>
		protected override void OnShowDialogTriggerInStart()
		{
		}

		protected override void OnCompleteDialogTriggerInStart()
		{
		}

		protected override void OnShowDialogTriggerInEnd()
		{
		}

		protected override void OnCompleteDialogTriggerInEnd()
		{
		}

		protected override void OnShowDialogTriggerInSpecial()
		{
		}

		protected override void OnCompleteDialogTriggerInSpecial()
		{
		}

		protected override int GetStepId()
		{
			return StoryLineManager.STEP_ENHANCEHERO;
		}
	}

	public class EnhanceItemStoryData : AbsStoryData
	{
		public EnhanceItemStoryData(StoryStepConfig config) : base(config)
		{
		}

		protected override void OnShowDialogTriggerInStart()
		{
		}

		protected override void OnCompleteDialogTriggerInStart()
		{
		}

		protected override void OnShowDialogTriggerInEnd()
		{
		}

		protected override void OnCompleteDialogTriggerInEnd()
		{
		}

		protected override void OnShowDialogTriggerInSpecial()
		{
		}

		protected override void OnCompleteDialogTriggerInSpecial()
		{
		}

		protected override int GetStepId()
		{
			return StoryLineManager.STEP_ENHANCEITEM;
		}
	}

	public class EquipHeroStoryData : AbsStoryData
	{
		public EquipHeroStoryData(StoryStepConfig config) : base(config)
		{
		}

		protected override void OnShowDialogTriggerInStart()
		{
		}

		protected override void OnCompleteDialogTriggerInStart()
		{
		}

		protected override void OnShowDialogTriggerInEnd()
		{
		}

		protected override void OnCompleteDialogTriggerInEnd()
		{
		}

		protected override void OnShowDialogTriggerInSpecial()
		{
		}

		protected override void OnCompleteDialogTriggerInSpecial()
		{
		}

		protected override int GetStepId()
		{
			return StoryLineManager.STEP_EQUIPHERO;
		}
	}

	public class EquipItemStoryData : AbsStoryData
	{
		public EquipItemStoryData(StoryStepConfig config) : base(config)
		{
		}

		protected override void OnShowDialogTriggerInStart()
		{
		}

		protected override void OnCompleteDialogTriggerInStart()
		{
		}

		protected override void OnShowDialogTriggerInEnd()
		{
		}

		protected override void OnCompleteDialogTriggerInEnd()
		{
		}

		protected override void OnShowDialogTriggerInSpecial()
		{
		}

		protected override void OnCompleteDialogTriggerInSpecial()
		{
		}

		protected override int GetStepId()
		{
			return StoryLineManager.STEP_EQUIPITEM;
		}
	}
}
