/*
 * Serializable per-step settings read by StoryLineManager and AbsStoryData: the feature, its
 * dialogs in play order, and the dungeon and reward ids, both -1 unless set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace rot.main.story
{
	[Serializable]
	public class StoryStepConfig
	{
		[SerializeField]
		public StoryWithFeature feature;

		[SerializeField]
		public List<StoryDialogConfig> storyDialogConfigs = new List<StoryDialogConfig>();

		[SerializeField]
		public int dungeonId = -1;

		[SerializeField]
		public int rewardId = -1;

		[SerializeField]
		public string rewardDescLocalize = "Congratulation!";

		public StoryStepConfig(StoryWithFeature feature)
		{
			this.feature = feature;
		}

		public void Add(StoryDialogConfig dialog)
		{
			storyDialogConfigs.Add(dialog);
		}

		public void Remove(StoryDialogConfig dialog)
		{
			if (storyDialogConfigs.Contains(dialog))
			{
				storyDialogConfigs.Remove(dialog);
			}
		}

		/// <summary>
		/// Returns the live list, so changes to it alter this config directly.
		/// </summary>
		public List<StoryDialogConfig> GetListDialog()
		{
			return storyDialogConfigs;
		}
	}
}
