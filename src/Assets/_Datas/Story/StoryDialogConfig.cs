/*
 * Serializable data for one story dialog: localization keys for the name and content, the trigger
 * that picks its sequence, and its anchor and npc.
 */
using System;
using UnityEngine;

namespace rot.main.story
{
	[Serializable]
	public class StoryDialogConfig : ICloneable
	{
		[SerializeField]
		public string name;

		[SerializeField]
		public string content;

		[SerializeField]
		public DialogTrigger trigger;

		[SerializeField]
		public NpcAnchor anchor;

		[SerializeField]
		public TutorialNpc npc = TutorialNpc.ASHE;

		public StoryDialogConfig(DialogTrigger trigger)
		{
			this.trigger = trigger;
		}

		/// <summary>
		/// A shallow MemberwiseClone, used by AbsStoryData so that its lists hold their own copies.
		/// </summary>
		public object Clone()
		{
			return MemberwiseClone();
		}
	}
}
