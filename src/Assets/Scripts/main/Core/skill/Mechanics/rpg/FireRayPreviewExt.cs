/*
 * Previews a beam effect that spawns at the caster 0.3 s after start and is recycled at 2.3 s; two
 * countdowns ticked in OnUpdate drive both steps.
 */
using UnityEngine;
using rot.effectEditor;
using rot.main;

public class FireRayPreviewExt : PreviewExtension
{
	private string effect;
	private GameObject kamehame;
	private SkillEffectData3 data;

	private float creatTime = 0.3f;
	private float recycleTime = 0.5f + 1.8f;

	override public void Init(SkillEffectData3 data)
	{
		effect = SetEffect(0, data);
		this.data = data;
		// The timers are reset here so a reused instance replays from the start.
		creatTime = 0.3f;
		recycleTime = 0.5f + 1.8f;
	}

	override public void OnUpdate(float dt)
	{
		// Base Init is not called here, so the base countdown array stays null and this call fires
		// nothing.
		base.OnUpdate(dt);
		if (creatTime > 0f)
		{
			creatTime -= dt;
			if (creatTime <= 0f)
			{
				kamehame = ObjectPool.SpawnEffect(effect);
				kamehame.transform.position = data.transform.position;
				kamehame.transform.forward = data.transform.forward;
			}
		}
		if (recycleTime > 0f)
		{
			recycleTime -= dt;
			if (recycleTime <= 0f)
			{
				if (kamehame != null)
					ObjectPool.Recycle(kamehame);
				kamehame = null;
			}
		}
	}

	override public void OnExit()
	{
		// Recycles the beam if the preview ends before the 2.3 s mark.
		if (kamehame != null)
			ObjectPool.Recycle(kamehame);
		kamehame = null;
		base.OnExit();
	}
}
