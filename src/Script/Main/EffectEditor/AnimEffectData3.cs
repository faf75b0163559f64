/*
 * Spawns pooled effects at set times during whichever named clip the object's Animation is
 * playing. Start primes every block's countdown; then, each frame that something plays, Update
 * detects a clip change, lets blocks of the old clip react, finds the new clip and ticks the
 * countdowns of blocks bound to it. curAnimType is the state the three steps share, and a block's
 * effect field doubles as its spawned flag, so a block spawns at most once until that field is
 * cleared.
 */
using UnityEngine;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.utils;
namespace rot.effectEditor
{
	public class AnimEffectData3 : MonoBehaviour
	{
		public List<AnimEffectBlock> animEffectBlocks;
		
		private Animation animation;
		
		private AnimType curAnimType = AnimType.None;

		
		private SkinnedMeshRenderer skinnedMeshRenderer;

		
		/// <summary>
		/// Indexed by the integer value of AnimType, so entry i must be the clip name for AnimType
		/// value i.
		/// </summary>
		private static string[] animTypeToName = new string[]
		{
			"none",
			"CastSkill",
			"Behit",
			"Dead",
			"Idle",
			"Moving",
			"NormalAttack1",
			"NormalAttack2",
			"SuperAttack",
			"Stun",
			"Victory",
			"CastSkill2",
			"CastSkill3",
			"CastSkill4",
			"CastSkill5",
			"CastSkill6",
			"CastSkill7",
			"CastSkill8",
			"CastSkill9"
		};
		
		// Use this for initialization
		void Start ()
		{
			animation = base.gameObject.GetComponent<Animation>();
			
			for (int i = 0; i < animEffectBlocks.Count; ++i)
			{
				// Each block waits frame / 30 seconds after its clip is picked up; e.g. frame 15
				// gives 0.5 s.
				animEffectBlocks[i].ResetCountdown();
			}
		}

		
		// Update is called once per frame
		void Update ()
		{
			if (animation.isPlaying)
			{
				// With no tracked type the name lookup is skipped by short-circuiting, so a clip
				// search always runs on the first playing frame.
				if (curAnimType == AnimType.None || !animation.IsPlaying(animTypeToName[(int)curAnimType]))
				{
					if (curAnimType != AnimType.None)
					{
						OnBeforeChangingToAnotherClip();
					}
					UpdateCurAnimClip();
				}

				// Runs every playing frame, not only on a change, because the countdowns are
				// ticked here.
				OnAfterChangingToNewClip();
			}
		}
		
		public void OnBeforeChangingToAnotherClip()
		{
			for (int i = 0; i < animEffectBlocks.Count; ++i)
			{
				if (animEffectBlocks[i].animType == curAnimType)
				{
					ActionWhenChangeAnim act = animEffectBlocks[i].actionWhenChangeAnim;
					

					// Only RemoveEffect recycles and re-arms the block; under other actions the
					// effect field stays set, so the block does not spawn again while it holds an
					// effect.
					if (act == ActionWhenChangeAnim.RemoveEffect)
					{
						ObjectPool.Recycle(animEffectBlocks[i].effect);
						animEffectBlocks[i].effect = null;
						animEffectBlocks[i].ResetCountdown();
					}
				}
			}
		}
		
		public void UpdateCurAnimClip()
		{
			// Checks names from the CastSkill index up to the CastSkill9 index and keeps the first
			// one playing; if none matches, curAnimType keeps its old value.
			for (int i = (int)AnimType.CastSkill; i <= (int)AnimType.CastSkill9; ++i)
			{
				if (animation.IsPlaying(animTypeToName[i]))
				{
					curAnimType = (AnimType)i;
					break;
				}
			}
		}
		
		public void OnAfterChangingToNewClip()
		{
			for (int i = 0; i < animEffectBlocks.Count; ++i)
			{
				if (animEffectBlocks[i].animType == curAnimType &&
				    animEffectBlocks[i].effect == null)
				{
					// Time only runs down while the block has no live effect.
					animEffectBlocks[i].countdown -= Time.deltaTime;
					if (animEffectBlocks[i].countdown <= 0)
					{
						GameObject go = ObjectPool.SpawnEffect(animEffectBlocks[i].effectPath);
						Debug.Log("create Effect "+go.name);
						// When set, the effect is placed once at the character's position and
						// facing and is not parented, so it stays put; otherwise it is parented to
						// the bone at jointIndex and snapped to that bone's pose.
						if (animEffectBlocks[i].overrideStopFollowingJoint)
						{
							go.transform.position = base.gameObject.transform.position;
							go.transform.forward = base.gameObject.transform.forward;
						}
						else
						{
							go.transform.parent = GetSkinnedMeshRenderer().bones[animEffectBlocks[i].jointIndex];
							go.transform.position = go.transform.parent.position;
							go.transform.rotation = go.transform.parent.rotation;
						}
						animEffectBlocks[i].effect = go;
					}
				}
			}
		}
		

		public SkinnedMeshRenderer GetSkinnedMeshRenderer()
		{
			// The renderer search runs on first use and is cached; it repeats on later calls while
			// nothing has been found.
			if (skinnedMeshRenderer == null)
			{
				skinnedMeshRenderer = Tools.FindSkinnedMeshInAllChild(transform);
			}
			return skinnedMeshRenderer;
		}
	}
}
