/*
 * Previews a three-step combo attack on a character with an Animation component. Init stores the
 * timing and effect data and collects the skinned-mesh bones. CastSkill chooses the attack, plays
 * its animation and arms the countdowns. OnUpdate, called every frame, ticks those countdowns
 * inside a 3 second window to spawn the action effect, joint effect, bullet and sounds, and to
 * slide the character forward. Init must run before CastSkill, which reads joints and the stored
 * data.
 */
using UnityEngine;
using System.Collections.Generic;
using rot.utils;

public class NormalAttackPreviewExt
{
	private AttackComboData timingData;
	private AttackComboEffectData comboEffectData;
	private AttackEffectData effectData;
	private Animation anim;
	/// <summary>
	/// Bones of the skinned mesh found under the combo object; effectData.index and
	/// timingData.WeaponJointIndex index into this array.
	/// </summary>
	private Transform[] joints;

	private float actionTime;
	/// <summary>
	/// True only when the current attack has no positive movement distance and so fires a bullet.
	/// </summary>
	private bool hasBullet;

	private GameObject bullet;
	/// <summary>
	/// One countdown per entry of effectData.soundEffects, in the same order.
	/// </summary>
	private List<float> soundEffectTimeCountdown = new List<float>();
	/// <summary>
	/// -1 marks a countdown that is switched off.
	/// </summary>
	private float jointEffectCountdown = -1f;
	private float shootingCountdown = -1f;

	/// <summary>
	/// Window during which OnUpdate does any work; when it runs out, the bullet is recycled.
	/// </summary>
	private float activeCountdown;

	private bool testMoving;
	/// <summary>
	/// Delay before the forward slide, then the slide's current speed and its constant negative
	/// acceleration.
	/// </summary>
	private float delayMoving;
	private float moveVelo;
	private float moveAcce;

	public void Init(AttackComboData timingData, AttackComboEffectData comboEffectData, Animation anim)
	{
		this.timingData = timingData;
		this.comboEffectData = comboEffectData;
		this.anim = anim;
		joints = Tools.FindSkinnedMeshInAllChild(comboEffectData.transform).bones;
	}

	public void OnUpdate(float dt)
	{
		// Outside the window every countdown freezes.
		if (activeCountdown <= 0)
			return;
		activeCountdown -= dt;
		if (activeCountdown <= 0 && bullet != null)
			ObjectPool.Recycle(bullet);
		// ActionTime is used directly as seconds, unlike the frame-based countdowns below.
		if (actionTime > 0f)
		{
			actionTime -= dt;
			if (actionTime <= 0f)
			{
				PlayActionEffect();
			}
		}
		if (jointEffectCountdown > 0f)
		{
			jointEffectCountdown -= dt;
			if (jointEffectCountdown <= 0f)
			{
				PlayJointEffect();
			}
		}
		if (shootingCountdown > 0f)
		{
			shootingCountdown -= dt;
			if (shootingCountdown <= 0f)
			{
				PlayShootBullet();
			}
		}
		ProcessSoundEffect(dt);
		ProcessMoving(dt);
		if (hasBullet && bullet != null)
		{
			ProcessingBullet(dt);
		}
	}

	/// <summary>
	/// NormalAttack1 and NormalAttack2 map to their own data and clips; any other code falls to
	/// Atk3, Attack3Data and the "SuperAttack" clip.
	/// </summary>
	public void CastSkill(SkillTypeCode skillTypeCode, bool allowMoving = false)
	{
		testMoving = allowMoving;
		switch (skillTypeCode)
		{
			case SkillTypeCode.NormalAttack1:
				effectData = comboEffectData.Atk1;
				anim.CrossFade("NormalAttack1", 0.1f);
				CalculateShootingTime(timingData.Attack1Data);
				if (testMoving)
					CalculateMovingPara(timingData.Attack1Data);
			break;
			case SkillTypeCode.NormalAttack2:
				effectData = comboEffectData.Atk2;
				anim.CrossFade("NormalAttack2", 0.1f);
				CalculateShootingTime(timingData.Attack2Data);
				if (testMoving)
					CalculateMovingPara(timingData.Attack2Data);
			break;
			default:
				effectData = comboEffectData.Atk3;
				anim.CrossFade("SuperAttack", 0.1f);
				CalculateShootingTime(timingData.Attack3Data);
				if (testMoving)
					CalculateMovingPara(timingData.Attack3Data);
			break;
		}
		actionTime = effectData.ActionTime;
		// The joint effect is only armed for the FollowJoint extension; its frame is converted at
		// 30 per second.
		if (effectData.extension == NormalAttackExtension.FollowJoint)
			jointEffectCountdown = effectData.frame / 30f;
		else
			jointEffectCountdown = -1f;
		soundEffectTimeCountdown.Clear();
		for (int i = 0; i < effectData.soundEffects.Count; ++i)
		{
			soundEffectTimeCountdown.Add(effectData.soundEffects[i].startFrame / 30f);
		}
		// Each cast reopens the 3 second window and queues Idle to play after the attack clip.
		activeCountdown = 3f;
		anim.CrossFadeQueued("Idle", 0.1f);
	}

	/// <summary>
	/// Picks a start speed and deceleration so that speed falls linearly to zero across the moving
	/// frames while covering the scaled distance. Example: distance 3 at scale 1 and frames 10 to
	/// 25 at FPS 30 give T = 0.5 s, moveVelo 12 and moveAcce -24, and 12 × 0.5 / 2 = 3.
	/// </summary>
	private void CalculateMovingPara(AnimationData attackData)
	{
		delayMoving = (float)attackData.movingFrameStart / (float)timingData.FPS;
		float distance = attackData.distance * comboEffectData.transform.localScale.x;
		float totalTime = (float)(attackData.movingFrameEnd - attackData.movingFrameStart) / (float)timingData.FPS;
		// A zero-length moving window means no movement.
		if (totalTime == 0f)
		{
			moveVelo = 0f;
			moveAcce = 0f;
		}
		else
		{
			moveVelo = 2 * distance / totalTime;
			moveAcce = -moveVelo / totalTime;
		}
	}

	private void CalculateShootingTime(AnimationData animData)
	{
		// An attack with a positive distance moves the character instead of shooting.
		if (animData.distance > 0f)
		{
			shootingCountdown = -1f;
			hasBullet = false;
		}
		else
		{
			DLog.Log(animData.damageFrame);
			shootingCountdown = animData.damageFrame / 30f;
			// A damage frame of zero becomes float.Epsilon, so the countdown is still positive and
			// the bullet fires on the next update.
			if (shootingCountdown <= 0f)
				shootingCountdown = float.Epsilon;
			hasBullet = true;
		}
	}

	public void ProcessSoundEffect(float dt)
	{
		for (int i = 0; i < soundEffectTimeCountdown.Count; ++i)
		{
			// The >= test lets a sound at frame 0 start armed. Each sound plays once, when its
			// countdown first drops below zero, and stays negative afterwards.
			if (soundEffectTimeCountdown[i] >= 0f)
			{
				soundEffectTimeCountdown[i] -= dt;
				if (soundEffectTimeCountdown[i] < 0f)
				{
					// Paths containing "vfx" go to the SFX group; all others, including empty
					// ones, go to the Damage group.
					SoundGroup gr = !string.IsNullOrEmpty(effectData.soundEffects[i].audioClipPath) &&
								effectData.soundEffects[i].audioClipPath.Contains("vfx") ?
									SoundGroup.CombatGame_SFX : SoundGroup.CombatGame_Damage;
					if (SoundManager.Get() != null)
						SoundManager.Get().PlayGameSfx(gr, effectData.soundEffects[i].audioClipPath);
				}
			}
		}
	}

	public void PlayActionEffect()
	{
		GameObject obj = ObjectPool.SpawnEffect(effectData.Action);
		obj.transform.position = comboEffectData.transform.position;
		obj.transform.forward = comboEffectData.transform.forward;
	}

	public void PlayJointEffect()
	{
		GameObject obj = ObjectPool.SpawnEffect(effectData.jointEffect);
		obj.transform.position = comboEffectData.transform.position;
		obj.transform.forward = comboEffectData.transform.forward;
		// A negative index leaves the effect unparented at the character's position; otherwise the
		// effect is attached to that bone and snapped to its pose.
		if (effectData.index >= 0)
		{
			obj.transform.parent = joints[effectData.index];
			obj.transform.position = obj.transform.parent.position;
			obj.transform.rotation = obj.transform.parent.rotation;
		}
	}

	public void PlayShootBullet()
	{
		// Only one bullet is live at a time; a new shot recycles the previous one.
		if (bullet != null)
			ObjectPool.Recycle(bullet);
		bullet = ObjectPool.SpawnEffect(effectData.Bullet);
		bullet.transform.position = joints[timingData.WeaponJointIndex].position;
		bullet.transform.forward = comboEffectData.transform.forward;
		DLog.Log("created bullet!!! " + bullet.name);
	}

	public void ProcessingBullet(float dt)
	{
		// Straight flight along the spawn facing at timingData.ProjectileSpeed.
		bullet.transform.position
			+= bullet.transform.forward * dt * timingData.ProjectileSpeed;
	}

	public void ProcessMoving(float dt)
	{
		// Steps with Time.deltaTime rather than the dt argument; movement stops once speed reaches
		// zero or below.
		if (testMoving)
		{
			if (delayMoving > 0f)
			{
				delayMoving -= Time.deltaTime;
			}
			else if (moveVelo > 0f)
			{
				comboEffectData.transform.position += comboEffectData.transform.forward * moveVelo * Time.deltaTime;
				moveVelo += moveAcce * Time.deltaTime;
			}
		}
	}

	public void CleanUp()
	{
		if (bullet != null)
			ObjectPool.Recycle(bullet);
	}
}
