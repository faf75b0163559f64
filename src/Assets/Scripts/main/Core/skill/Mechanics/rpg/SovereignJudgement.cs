/*
 * Previews two waves of impacts. At the second and third frame events, impacts spawn in the four
 * directions around the caster, first 3.2 units out and then 6.4.
 */
using UnityEngine;
using rot.effectEditor;
using rot.main;

public class SovereignJudgementPreviewExt : PreviewExtension
{
	private float waveDis = 3.2f;
	private string impactEffect;

	private float[] callbackMoments;
	private Vector3[] dirs;
	private Vector3 centerPos;

	private int callbackCount = 1;

	override public void Init(SkillEffectData3 data)
	{
		callbackMoments = new float[2];
		// Frame event 0 is not used.
		callbackMoments[0] = data.frameEventCallback[1] / 30f;
		callbackMoments[1] = data.frameEventCallback[2] / 30f;
		impactEffect = SetEffect(1, data);
		// Forward turned 90 in the XZ plane gives the left and right directions.
		Vector3 perpen = new Vector3(-data.transform.forward.z, 0f, data.transform.forward.x);
		centerPos = data.transform.position;
		dirs = new Vector3[4];
		dirs[0] = data.transform.forward;
		dirs[1] = -data.transform.forward;
		dirs[2] = perpen;
		dirs[3] = -perpen;

		// Reset so a reused instance starts with the inner ring.
		callbackCount = 1;
	}

	override public void OnUpdate(float dt)
	{
		for (int i = 0; i < callbackMoments.Length; ++i)
		{
			if (callbackMoments[i] > 0f)
			{
				callbackMoments[i] -= dt;
				if (callbackMoments[i] <= 0f)
				{
					for (int di = 0; di < 4; ++di)
					{
						// The distance comes from callbackCount, which follows firing order: the
						// first wave to fire lands at 3.2, the next at 6.4.
						ObjectPool.SpawnEffect(impactEffect, centerPos + dirs[di] * callbackCount * waveDis);
					}
					callbackCount++;
				}
			}
		}
	}
}
