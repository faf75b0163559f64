/*
 * Previews a fan of fire bats: each frame event spawns one bat, which then follows a chained path
 * of straight, circling and turn-back moves given by the projectile modules passed to
 * AddProjectile.
 */
using UnityEngine;
using rot.effectEditor;
using rot.main;
using rot.main.pmodule;
using rot.utils;

public class FireBatsPreviewExt : PreviewExtension
{
	private float[] angles;
	private int count;
	private float projSpeed = 10f;
	private float angle = 45f;

	private string effectPath;

	override public void Init(SkillEffectData3 data)
	{
		base.Init(data);
		effectPath = SetEffect(1, data);
		angles = new float[data.frameEventCallback.Count];
		// Angles are centred on the caster's forward and spaced 45 apart; three events give sum 45
		// and angles -45, 0, 45.
		float sum = angle * (angles.Length - 1) / 2f;
		for (int i = 0; i < angles.Length; ++i)
		{
			// Every slot calls the same handler. count, not the slot, picks the angle, so bats
			// take angles in the order they fire.
			AddCallbackEvent(i, CallbackCreate);
			angles[i] = angle * i - sum;
		}
		count = 0;
		minimumDurationInSecond = 5f;
	}

	public void CallbackCreate()
	{
		Vector3 dir = Tools.RotateAroundY(skillEffectData.transform.forward, angles[count]);
		// The bat spawns 0.3 units ahead of the caster along its own direction.
		GameObject obj = ObjectPool.SpawnEffect(effectPath, skillEffectData.transform.position + dir * 0.3f);
		obj.transform.forward = dir;
		// Straight flight paired with a random 0.4–0.8 s wait, then circling paired with a 2.5 s
		// wait, then turning back toward the launch direction with straight flight.
		IProjectileModule pm = new PFSequenceModule(
				new PFAllModule(
					new PFStraightModule(projSpeed, 0f, 1000000000f, -1000000000f),
					new PEWaitModule(Random.Range(0.4f, 0.8f))
				),
				new PFAllModule(
					new PFFlyingCircle(projSpeed, Random.Range(0.75f, 1.1f), true),
					new PEWaitModule(2.50f)
				),
				new PFAllModule(
					new PFRotateTowardDir(dir, 2f, 2.2f, 8f, -1000000000f),
					new PFStraightModule(projSpeed, 0f, 1000000000f, -1000000000f)
				)
			);
		skillEffectData.AddProjectile(obj, pm);
		count++;
	}
}
