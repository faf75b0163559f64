/*
 * Previews a breath effect that spawns at the first frame event and then sweeps its facing around
 * Y. The sweep starts 30 off the caster's forward and turns by totalAngle over the time between
 * the first two frame events.
 */
using UnityEngine;
using rot.effectEditor;
using rot.utils;
using rot.main;

public class InsaneBreathPreviewExt : PreviewExtension
{
	private string effectPath;
	private GameObject fireObject;

	private float[] callbackMoments;

	private float totalTime;
	private float duration;

	private float rotateSpeed;
	private float startAngle = 30f;
	private float totalAngle = -128f;

	private Vector3 startDir;

	private SkillEffectData3 data;

	override public void Init(SkillEffectData3 data)
	{
		this.data = data;
		effectPath = SetEffect(0, data);
		// Only one spawn moment is scheduled; the second frame event is used only to size the
		// sweep.
		callbackMoments = new float[1];
		for (int i = 0; i < 1; ++i)
		{
			callbackMoments[i] = data.frameEventCallback[i] / 30f;
		}
		duration = (data.frameEventCallback[1] - data.frameEventCallback[0]) / 30f;
		// Example: events at frames 30 and 90 give a 2 s duration and a rate of -128 / 2 = -64 per
		// second.
		rotateSpeed = totalAngle / duration;
		totalTime = 0f;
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
					CreateFire();
				}
			}
		}

		if (fireObject != null)
		{
			totalTime += dt;
			// The facing is recomputed from the fixed start direction each frame rather than
			// turned step by step, so small errors do not build up.
			fireObject.transform.forward = Tools.RotateAroundY(startDir, rotateSpeed * totalTime);
		}
	}

	public void CreateFire()
	{
		fireObject = ObjectPool.SpawnEffect(effectPath, data.transform.position);
		startDir = Tools.RotateAroundY(data.transform.forward, startAngle);
		fireObject.transform.forward = startDir;
	}
}
