using System.Collections.Generic;
using Artemis.Interface;
using UnityEngine;
using ActionType = rot.utils.ActionType;

namespace rot.main.components
{
	// Keeps a character's input shut for a while after certain actions (calling a member, reviving).
	public class BlockInputComponent : IComponent
	{
		readonly Dictionary<ActionType, float> delayAfterAction = new Dictionary<ActionType, float>();
		float blockedUntil;
		bool blockAll;

		public void AddDelayAfterAction(ActionType action, float delay)
		{
			delayAfterAction[action] = delay;
		}

		public void StartAction(ActionType action)
		{
			float delay;
			if (delayAfterAction.TryGetValue(action, out delay))
				blockedUntil = Mathf.Max(blockedUntil, Time.time + delay);
		}

		public void ForceBlockInput(float duration, bool blockAllInput)
		{
			blockedUntil = Mathf.Max(blockedUntil, Time.time + duration);
			blockAll = blockAllInput;
		}

		public bool IsBlocked
		{
			get { return Time.time < blockedUntil; }
		}

		public bool IsBlockingAll
		{
			get { return blockAll && IsBlocked; }
		}
	}
}
