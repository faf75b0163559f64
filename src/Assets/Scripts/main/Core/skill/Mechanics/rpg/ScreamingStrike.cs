/*
 * Previews three explosions, one for each of the first three frame events, placed at fixed offsets
 * around the caster's position and facing as captured in Init.
 */
using UnityEngine;
using rot.effectEditor;
using rot.main;

public class ScreamingStrikePreviewExt : PreviewExtension
{
	private string explosionPath;

	private float[] callbackMoments;

	private Vector3 forward;
	private Vector3 perpen;
	private Vector3 centerPos;
	/// <summary>
	/// x is sideways along perpen and z is along forward; entry i belongs to frame event i.
	/// </summary>
	private Vector3[] explosionOffset = new Vector3[] {
		new Vector3(-2.6f, 0f, 0.8f),
		new Vector3(2.5f, 0f, 1.7f),
		new Vector3(0f, 0f, 0f)
	};

	override public void Init(SkillEffectData3 data)
	{
		explosionPath = SetEffect(0, data);
		callbackMoments = new float[3];
		for (int i = 0; i < 3; ++i)
		{
			callbackMoments[i] = data.frameEventCallback[i] / 30f;
		}
		forward = data.transform.forward;
		// Forward turned 90 in the XZ plane. With forward (0,0,1), perpen is (-1,0,0), so offset
		// (-2.6,0,0.8) lands at (2.6,0,0.8) from the centre.
		perpen = new Vector3(-forward.z, 0f, forward.x);
		// Captured once, so later caster movement does not shift the blasts.
		centerPos = data.transform.position;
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
					GameObject obj = ObjectPool.SpawnEffect(explosionPath,
							centerPos + forward * explosionOffset[i].z + perpen * explosionOffset[i].x);
					obj.transform.forward = forward;
				}
			}
		}
	}
}
