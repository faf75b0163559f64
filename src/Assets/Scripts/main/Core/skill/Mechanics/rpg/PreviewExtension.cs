/*
 * Base class for skill previews. It turns each frame event into a countdown in seconds at 30 per
 * second and, when a countdown crosses zero, calls the callback registered for that slot.
 * Subclasses override Init and OnUpdate; those that skip base.Init leave the countdowns null, so
 * the base OnUpdate does nothing for them.
 */
using UnityEngine;
using rot.effectEditor;

public class PreviewExtension
{
	public SkillEffectData3 skillEffectData;
	/// <summary>
	/// One entry per frame event; a slot left empty is skipped when its time comes.
	/// </summary>
	public Callback[] callbackFuncs;
	public delegate void Callback();

	private float[] callbackMoments;

	[HideInInspector]
	public float minimumDurationInSecond;

	virtual public void Init(SkillEffectData3 data)
	{
		skillEffectData = data;
		callbackFuncs = new Callback[data.frameEventCallback.Count];
		callbackMoments = new float[data.frameEventCallback.Count];
		for (int i = 0; i < callbackMoments.Length; ++i)
		{
			callbackMoments[i] = data.frameEventCallback[i] / 30f;
		}
	}

	virtual public void OnUpdate(float dt)
	{
		if (callbackMoments != null)
		{
			for (int i = 0; i < callbackMoments.Length; ++i)
			{
				// Each slot fires once; a slot whose frame is zero or less never fires.
				if (callbackMoments[i] > 0f)
				{
					callbackMoments[i] -= dt;
					if (callbackMoments[i] <= 0f)
					{
						if (callbackFuncs[i] != null)
						{
							callbackFuncs[i]();
						}
					}
				}
			}
		}
	}

	virtual public void OnExit()
	{

	}

	/// <summary>
	/// Sets the action block's countdown to -1 and returns its effect path, so the subclass spawns
	/// the effect itself.
	/// </summary>
	public string SetEffect(int slot, SkillEffectData3 data)
	{
		data.actionBlocks[slot].countdown = -1;
		return data.actionBlocks[slot].effectPath;
	}

	protected float GetSpeed(int slot, SkillEffectData3 data)
	{
		// For projectile blocks, speed becomes 7 divided by the block's length in seconds; frames
		// 0 to 60 give 7 / 2 = 3.5.
		if ((int)data.actionBlocks[slot].type == (int)SkillEffectType.Projectile)
			data.actionBlocks[slot].speed
				= 7f / ((data.actionBlocks[slot].endFrame - data.actionBlocks[slot].startFrame) / 30f);
		return data.actionBlocks[slot].speed;
	}

	public void AddCallbackEvent(int slot, Callback callback)
	{
		// The slot must be below the frame event count; a larger one is logged as an error.
		if (slot >= callbackFuncs.Length)
			DLog.LogError("invalid slot number");
		callbackFuncs[slot] = callback;
	}
}
