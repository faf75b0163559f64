/*
 * Previews rapid fire: at each frame event, a muzzle effect spawns at the caster facing forward,
 * and the projectile described by action block 1 is added through AddProjectile. Timing uses its
 * own countdown array, one entry per event, and base.Init is not called.
 */
using UnityEngine;
using rot.effectEditor;
using rot.main;

public class RapidFirePreviewExt : PreviewExtension
{
	private int numOfBullet;
	private float[] callbackMoments;
	private string shotEffect;
	private string bulletEffect;
	private ActionBlock actionBlock;
	private SkillEffectData3 data;

	override public void Init(SkillEffectData3 data)
	{
		this.data = data;
		numOfBullet = data.frameEventCallback.Count;
		callbackMoments = new float[numOfBullet];
		for (int i = 0; i < numOfBullet; ++i)
		{
			callbackMoments[i] = data.frameEventCallback[i] / 30f;
		}
		shotEffect = SetEffect(0, data);
		bulletEffect = SetEffect(1, data);
		// Block 1 is kept so each shot passes the same block to AddProjectile.
		actionBlock = data.actionBlocks[1];
	}

	override public void OnUpdate(float dt)
	{
		for (int i = 0; i < callbackMoments.Length; ++i)
		{
			// Each countdown fires once; an event at frame zero or less never shoots.
			if (callbackMoments[i] > 0f)
			{
				callbackMoments[i] -= dt;
				if (callbackMoments[i] <= 0f)
				{
					GameObject gun = ObjectPool.SpawnEffect(shotEffect, data.transform.position);
					gun.transform.forward = data.transform.forward;
					data.AddProjectile(actionBlock);
				}
			}
		}
	}
}
