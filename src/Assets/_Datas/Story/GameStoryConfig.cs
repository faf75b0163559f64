using System.Collections.Generic;
using UnityEngine;

namespace rot.main.story
{
	// The story line (an asset set on ScriptableObjectController): the dialogs and rewards of each feature's story step.
	public class GameStoryConfig : ScriptableObject
	{
		[SerializeField]
		List<StoryStepConfig> storyStepConfigs = new List<StoryStepConfig>();

		public List<StoryStepConfig> GetListStoryStepConfigs()
		{
			if (storyStepConfigs == null)
			{
				storyStepConfigs = new List<StoryStepConfig>();
			}
			return storyStepConfigs;
		}
	}
}
