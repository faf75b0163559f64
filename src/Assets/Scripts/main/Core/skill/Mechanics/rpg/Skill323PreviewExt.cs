/*
 * Previews a wall that appears at the caster's position at the first frame event. After 1.1
 * seconds it sinks at 16 units per second and is recycled once it is 3 units below ground.
 */
using UnityEngine;
using rot.effectEditor;
using rot.main;

public class Skill323PreviewExt : PreviewExtension
{
	public string effectPath;
	private GameObject effect;

	private bool removingWall;
	private float countdownRemovingWall;

	private float groundDepth = 3f;
	private float wallShrinkSpeed = 16f;
	private float delayRemovingWall = 1.1f;

	override public void Init(SkillEffectData3 skillEffectData)
	{
		base.Init(skillEffectData);
		removingWall = false;
		effectPath = SetEffect(1, skillEffectData);
		// Only slot 0 gets a callback; other frame events fire nothing.
		AddCallbackEvent(0, CallbackCreateWall);
		minimumDurationInSecond = 4f;
	}

	public void CallbackCreateWall()
	{
		effect = ObjectPool.SpawnEffect(effectPath);
		effect.transform.position = skillEffectData.transform.position;
		// Removal is scheduled as soon as the wall appears.
		CallbackRemoveWall();
	}

	public void CallbackRemoveWall()
	{
		countdownRemovingWall = delayRemovingWall;
		removingWall = true;
	}

	override public void OnUpdate(float dt)
	{
		base.OnUpdate(dt);
		if (removingWall)
		{
			if (countdownRemovingWall > 0f)
			{
				countdownRemovingWall -= dt;
			}
			else
			{
				// Starting from y = 0, sinking 3 units at 16 per second takes about 0.19 s.
				effect.transform.position += Vector3.down * wallShrinkSpeed * dt;
				if (effect.transform.position.y <= -groundDepth)
				{
					removingWall = false;
					ObjectPool.Recycle(effect);
					effect = null;
				}
			}
		}
	}

	override public void OnExit()
	{
		if (effect != null)
			ObjectPool.Recycle(effect);
		// Recycles a wall that is still present when the preview ends.
		effect = null;
		base.OnExit();
	}
}
