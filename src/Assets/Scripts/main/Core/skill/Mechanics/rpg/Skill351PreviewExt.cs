/*
 * Previews a barrage of ten projectiles released above the weapon bone at evenly spaced times
 * between frames 63 and 78. Each follows a chain of modules that carries it toward a random point
 * around a target 3.6 units ahead while arcing up and sideways. OnUpdate releases due projectiles
 * from its own sorted schedule and tracks each projectile's transform, spawning a ground explosion
 * where it first reaches y ≤ 0. base.Init runs, but no base callbacks are registered.
 */
using UnityEngine;
using System.Collections.Generic;
using rot.effectEditor;
using rot.main;
using rot.main.pmodule;
using rot.utils;

public class Skill351PreviewExt : PreviewExtension
{
	public int numOfProj = 10;
	public float horizontalDelta = 1.2f;
	public float damageRadius = 1.5f;
	public float defaultTargetDistance = 3.6f;

	public float minHeight = 9f;
	public float maxHeight = 22f;
	public float startShootFrame = 63f;
	public float finishShootFrame = 78f;
	public float circleDuration = 1.2f;

	private List<Transform> mprojectiles = new List<Transform>();

	public float verticalDelta;

	/// <summary>
	/// Release times in seconds, ascending; the head is removed as each one fires.
	/// </summary>
	private List<float> frameCallbackCreate;
	private float timePassed;

	private string projEffect;
	private string explosionEffect;
	private Transform weaponJoint;
	private Vector3 targetPosCenter;
	private Vector3 forwardTowardTarget;
	private Vector3 perpenTarget;
	/// <summary>
	/// Forward start offset taken from cookieValue; it moves the spawn point forward and shortens
	/// each projectile's travel.
	/// </summary>
	private float offset;

	override public void Init(SkillEffectData3 data)
	{
		base.Init(data);
		offset = data.cookieValue;
		float height = Mathf.Min(defaultTargetDistance, 10f);
		// Arc height from Tools.Mapping of (3.6 - 1) / 9, about 0.289, between maxHeight and
		// minHeight.
		verticalDelta = Tools.Mapping((defaultTargetDistance - 1f) / 9f, maxHeight, minHeight);

		targetPosCenter = data.transform.position + data.transform.forward * defaultTargetDistance;
		forwardTowardTarget = data.transform.forward;
		perpenTarget = Tools.Perpendicular(forwardTowardTarget);

		projEffect = SetEffect(0, data);
		explosionEffect = SetEffect(1, data);
		weaponJoint = data.GetSkinnedMeshRenderer().bones[data.actionBlocks[0].index];

		frameCallbackCreate = new List<float>();
		timePassed = 0f;
		float callbackTime = startShootFrame / 30f;
		float finishTime = finishShootFrame / 30f;
		// Times run from 2.1 s to 2.6 s in steps of 0.5 / 9, about 0.056 s, giving ten entries.
		float diff = (finishTime - callbackTime) / (numOfProj - 1);
		for (int i = 1; i <= numOfProj; ++i)
		{
			frameCallbackCreate.Add(callbackTime);
			callbackTime += diff;
		}
	}

	public void CallbackAddProjectiles()
	{
		// The target lands up to damageRadius short of or past the default distance. Example:
		// offset 0 and rand 0 give totalDelta 3.6 and a speed of 3.6 / 0.6 = 6.
		float rand = Random.Range(-damageRadius, damageRadius);
		float totalDelta = defaultTargetDistance + rand - offset;
		float speedProjTowardCenter = totalDelta / (circleDuration * 0.5f);

		float maxHorizontalHeightRatio = 3f;
		float minHorizontalHeightRatio = 0.3f;
		// The ratio is normalized over 0.3–3, mapped between 0.3 and 0, and subtracted from 1 to
		// give verticalRatio.
		float horizontalHeightRatio = Random.Range(minHorizontalHeightRatio, maxHorizontalHeightRatio);
		float verticalRatio = 1f - Tools.Mapping(
									(horizontalHeightRatio - minHorizontalHeightRatio) / (maxHorizontalHeightRatio - minHorizontalHeightRatio),
									0.3f,
									0f);
		Vector3 perpenSign = perpenTarget;
		// The sideways bend goes left or right with equal chance.
		if (Random.Range(0f, 1f) < 0.5f)
		{
			perpenSign = -perpenSign;
		}
		GameObject go = ObjectPool.SpawnEffect(projEffect);
		// Starts one unit above the weapon bone, pushed forward by offset.
		go.transform.position = weaponJoint.position + Vector3.up + forwardTowardTarget * offset;
		go.transform.forward = forwardTowardTarget;
	    
		// A 0.84 s wait, straight travel at the computed speed, a vertical arc over about 1.38 s
		// ±10 % and a sideways arc over 1.2 s, followed by PFDestroyProjectileModule for go.
		IProjectileModule pm = new PFSequenceModule(	new PFAllModule(
															new PEWaitModule(circleDuration * 0.7f),
		                                                	new PFStraightModule(speedProjTowardCenter, 0f, 1000000000f, -1000000000f),
															new PFUpDownTrajectory(verticalDelta * verticalRatio,
		                                                                  	   0f,
		                                                                   	   circleDuration * 1.15f * Random.Range(0.9f, 1.1f),
																    		   0.1f,
																    		   true
		                                                                   		),
															new PFUpDownTrajectory(damageRadius * horizontalHeightRatio,
		                                                                   0f,
		                                                                   circleDuration * 1.0f,
		                                                                   perpenSign,
																		   0f,
		                                                                   true)
													  	),
														new PFDestroyProjectileModule(go)
													 );
		skillEffectData.AddProjectile(go, pm);
		mprojectiles.Add(go.transform);
	
	}

	override public void OnUpdate(float dt)
	{
		base.OnUpdate(dt);
		// Iterates backwards because entries are removed. The explosion sits at height 0.1 under
		// the projectile, and the transform is dropped from tracking, so each projectile explodes
		// once.
		for (int i = mprojectiles.Count - 1; i >= 0; --i)
		{
			if (mprojectiles[i].position.y <= 0f)
			{
				GameObject obj = ObjectPool.SpawnEffect(explosionEffect);
				obj.transform.position = new Vector3(mprojectiles[i].position.x, 0.1f, mprojectiles[i].position.z);
				mprojectiles.RemoveAt(i);
			}
		}

		timePassed += dt;
		// A while loop, so several releases that fall due in one long frame all fire.
		while (frameCallbackCreate.Count > 0 && timePassed >= frameCallbackCreate[0])
		{
			CallbackAddProjectiles();
			frameCallbackCreate.RemoveAt(0);
		}
	}

	/// <summary>
	/// Spawns an explosion at the target centre captured in Init.
	/// </summary>
	public void CallbackCreateExplosion()
	{
		GameObject obj = ObjectPool.SpawnEffect(explosionEffect);
		obj.transform.position = targetPosCenter;
	}
}
