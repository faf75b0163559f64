/*
 * Previews a skill in which nine projectiles fan out from the caster, each orbits its own randomly
 * sized ground circle, and then all fly back and are recycled on arrival. OnUpdate counts down two
 * timers made from frameEventCallback frames at 30 per second. The first timer builds the volley
 * through SetupBullets and CreateProjectile, and the second sets returnFlag. ProcessingBullets
 * then moves each projectile every frame. projectiles and circles are parallel lists, so index i
 * in both always refers to the same projectile.
 */
using UnityEngine;
using System.Collections.Generic;
using rot.effectEditor;
using rot.main;
using rot.main.pmodule;
using rot.main.thenewskill;
using rot.utils;

public class DeathSoulPreviewExt : PreviewExtension
{
	/// <summary>
	/// Integer halving gives loop values from -numOfProj/2 to numOfProj/2, so 9 gives -4..4 (nine
	/// shots) and an even count such as 8 also gives -4..4, one more than the count.
	/// </summary>
	protected int numOfProj = 9;
	private float minDis = 5.5f;
	private float maxDis = 6.9f;
	private float minRadius = 4.5f;
	private float maxRadius = 6f;
	private float angleDiff = 12f;
	private float rotateSpeed;

	private float projectileSpeed = 7f;
	private float projectileSpeedLimit = 18f;
	private float projectileAcce = 4f;
	private bool returnFlag;
	private string projPath;

	private List<GameObject> projectiles = new List<GameObject>();
	private List<DeathSoulCircle> circles = new List<DeathSoulCircle>();

	/// <summary>
	/// Seconds left until the volley and until the return; a frame value of zero or less never
	/// triggers.
	/// </summary>
	private float shootCallback;
	private float returnCallback;

	override public void Init(SkillEffectData3 data)
	{
		projPath = SetEffect(0, data);
		shootCallback = data.frameEventCallback[0] / 30f;
		returnCallback = data.frameEventCallback[1] / 30f;
		returnFlag = false;
		projectileSpeed = 7f;
		// 7 × 42 = 294 is added to each circle's curAngle per second, multiplied by that circle's
		// ±1 direction.
		rotateSpeed = projectileSpeed * 42.0f;
	}

	override public void OnUpdate(float dt)
	{
		if (shootCallback > 0f)
		{
			shootCallback -= dt;
			if (shootCallback <= 0f)
			{
				SetupBullets();
			}
		}
		if (returnCallback > 0f)
		{
			returnCallback -= dt;
			if (returnCallback <= 0f)
			{
				returnFlag = true;
			}
		}
		// Iterates backwards because ProcessingBullets may remove the current index from both
		// lists.
		for (int i = projectiles.Count - 1; i >= 0; --i)
		{
			ProcessingBullets(i, dt);
		}
		// Return speed grows by 4 per second, so from 7 it passes the 18 limit after about 2.75
		// seconds and then stops growing.
		if (returnFlag && projectileSpeed < projectileSpeedLimit)
		{
			projectileSpeed += projectileAcce * dt;
		}
	}

	public void ProcessingBullets(int index, float deltaTime)
	{
		Vector3 dir;
		Vector3 hitFlyPos = projectiles[index].transform.position;
		// While orbiting, the target point slides along the circle, and the projectile moves at
		// most projectileSpeed × deltaTime toward it, so it lags and cuts corners rather than
		// snapping onto the circle.
		if (!returnFlag)
		{
			DeathSoulCircle go = circles[index];
			go.curAngle += rotateSpeed * go.clockwide * deltaTime;
			go.curPos = new Vector3(
							go.center.x + go.radius * Tools.Cos(go.curAngle),
							0,
							go.center.z + go.radius * Tools.Sin(go.curAngle)
							);
			dir = Vector3.MoveTowards(projectiles[index].transform.position, go.curPos, deltaTime * projectileSpeed) - hitFlyPos;
			// The heading turns toward the movement by at most 8 radians per second, since
			// Vector3.RotateTowards takes radians.
			projectiles[index].transform.forward = Vector3.RotateTowards(projectiles[index].transform.forward, dir, deltaTime * 8f, 0.0f);
		}
		else
		{
			dir = Vector3.MoveTowards(projectiles[index].transform.position, skillEffectData.transform.position, deltaTime * projectileSpeed) - hitFlyPos;
			projectiles[index].transform.forward = Vector3.RotateTowards(projectiles[index].transform.forward, dir, deltaTime * 8f, 0.0f);
		}
		projectiles[index].transform.position += dir;
		// A squared distance under 0.001 means within about 0.032 units; both lists drop the same
		// index so they stay aligned.
		if (returnFlag && Tools.SquareDistance(projectiles[index].transform.position, skillEffectData.transform.position) < 0.001f)
		{
			ObjectPool.Recycle(projectiles[index]);
			projectiles.RemoveAt(index);
			circles.RemoveAt(index);
		}
	}

	public void SetupBullets()
	{
		// Recycles any earlier volley, so a repeated shoot event restarts the volley instead of
		// stacking a second one.
		for (int i = 0; i < projectiles.Count; ++i)
		{
			ObjectPool.Recycle(projectiles[i]);
		}
		projectiles.Clear();
		circles.Clear();
		// With angleDiff 12 the nine directions run from -48 to 48 around the caster's forward.
		for (int i = -numOfProj / 2; i <= numOfProj / 2; ++i)
		{
			CreateProjectile(i * angleDiff, i);
		}
	}

	public void CreateProjectile(float angle, int sign)
	{
		Vector3 dir = Tools.RotateAroundY(skillEffectData.transform.forward, angle);
		// The circle sits 5.5 to 6.9 units out along the direction, with a random value from the
		// 4.5–6 radius range and a random whole-number start from 0 to 359.
		float diffPost = Random.Range(minDis, maxDis);
		// Negative slots get direction -1; the centre slot and positive slots get 1, so the two
		// sides of the fan orbit opposite ways.
		DeathSoulCircle circle = new DeathSoulCircle(
										skillEffectData.transform.position + dir * diffPost,
										diffPost,
										angle,
										Random.Range(minRadius, maxRadius),
										Random.Range(0, 360),
										sign < 0 ? -1 : 1);
		DLog.Log(circle.center);
		GameObject proj = ObjectPool.SpawnEffect(projPath);
		// The projectile starts at the caster and is pulled toward its orbit point from the first
		// update.
		proj.transform.position = skillEffectData.transform.position;
		proj.transform.forward = dir;

		projectiles.Add(proj);
		circles.Add(circle);
	}

	override public void OnExit()
	{
		// Recycles any live projectiles when the preview ends.
		for (int i = projectiles.Count - 1; i >= 0; --i)
		{
			ObjectPool.Recycle(projectiles[i]);
		}
		projectiles.Clear();
		base.OnExit();
	}
}
