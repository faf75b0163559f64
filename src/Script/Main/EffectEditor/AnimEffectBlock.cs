using System;
using UnityEngine;
namespace rot.effectEditor
{
	/// <summary>
	/// Anim effect block.
	/// </summary>
	[System.Serializable]
	public class AnimEffectBlock
	{
		/// <summary>
		/// Effect should be emmitted when which animation group
		/// </summary>
		public AnimType animType;

		/// <summary>
		/// What frame does we want to create this effect
		/// </summary>
		public int frame;

		/// <summary>
		/// Effect should use what prefab
		/// </summary>
		public string effectPath;

		/// <summary>
		/// to which joint does this effect follows
		/// </summary>
		public int jointIndex;

		/// <summary>
		/// When changing to another animation, what should ew do with the old effect
		/// </summary>
		public ActionWhenChangeAnim actionWhenChangeAnim;

		/// <summary>
		/// Some effects are kept to follow other joints, but when we want to all it again, we need to stop the following.
		/// </summary>
		public bool overrideStopFollowingJoint;

		/// <summary>
		/// indicate the effect game object (for recycle later)
		/// </summary>
		[HideInInspector]
		public GameObject effect;

		/// <summary>
		/// countdown for emit the effect
		/// </summary>
		[HideInInspector]
		public float countdown;
		
		/// <summary>
		/// Converts the frame number to seconds at a fixed 30 frames per second, e.g. frame 45
		/// gives 1.5 seconds. It is called at start and again whenever a block's effect is removed
		/// on an animation change.
		/// </summary>
		public void ResetCountdown()
		{
			countdown = frame / (float)30.0;
		}
	}
}
