/*
 * Spawns an empty root object for one hero, loads the hero's model under it and drives its legacy
 * Animation clips by name: idle, moving, attack, skill, hit, stun, victory and death. currentAnim
 * records the last clip requested, and the IsPlay queries combine it with the Animation's playing
 * state. The moving clip speed comes from the ratio of start speed to base speed, applied once the
 * model and both values are present, and is scaled by a per-model boost. On destroy, the model and
 * auras go back to the object pool.
 */
using System.Collections.Generic;
using rot.utils;
using UnityEngine;

namespace rot.main.components
{
	public class CharacterView: ObjectView
	{
		/// <summary>
		/// Bounds for every moving clip speed. For example, a ratio of 3 plays at 2, and a ratio of
		/// 0.2 plays at 0.5.
		/// </summary>
		private static float MIN_MOVING_SPEED			= 0.5f;
		private static float MAX_MOVING_SPEED			= 2f;
		
		private Animation anim;
		private string currentAnim;
		
		private int currentAttackId;
		private float attackSpeed;
		private float movingSpeed;
		/// <summary>
		/// Ratio taken from the model's effect data; for example, moving speed 3 over base 2 gives
		/// 1.5. It stays 1 unless the model enables it and gives both values above zero.
		/// </summary>
		public float hiddenBoostMovingAnimSpeed = 1;
		
		private float baseMovingAnimSpeed;
		private float startMovingAnimSpeed;
		/// <summary>
		/// Guards InitMovingAnimSpeed so the start/base ratio is applied at most once.
		/// </summary>
		private bool isInitMovingAnimSpeed;
		
		private List<GameObject> heroAura = new List<GameObject>();
		private TransformComponent transComp;
		private HeroData heroData;
		private bool hasInitModel;
		
		public bool isCharacterLoaded;
		
		/// <summary>
		/// Maps attack IDs to clip names. The keys must match isActiveSkill, because SetAttack and
		/// SetAttackSpeed index both, and an unknown ID throws KeyNotFoundException.
		/// </summary>
		public static Dictionary<int, string> attackIDtoAnimName = new Dictionary<int, string>{{0, "CastSkill"}, {8, "CastSkill2"}, {9, "CastSkill3"}, {10, "CastSkill4"}, {11, "CastSkill5"}, {12, "CastSkill6"}, {13, "CastSkill7"}, {14, "CastSkill8"}, {15, "CastSkill9"}, {1, "NormalAttack1"}, {2, "NormalAttack2"}, {3, "SuperAttack"}};
		/// <summary>
		/// True marks cast skills, whose clips play at speed 1. False marks normal and super
		/// attacks, which follow attackSpeed.
		/// </summary>
		public static Dictionary<int, bool> isActiveSkill = new Dictionary<int, bool> { {0, true}, {8, true}, {9, true}, {10, true}, {11, true}, {12, true}, {13, true}, {14, true}, {15, true}, {1, false}, {2, false}, {3, false}, };
		
		#region Important Events
		public CharacterView(HeroData heroData, GameObject prefab, Vector3 pos, Vector3 forwardDir, TransformComponent trans) 
		{
			transComp = trans;
			this.heroData = heroData;
			// currentAttackId is still 0 here, which is a cast skill, so SetAttackSpeed only
			// stores the value and never touches the not yet loaded anim.
			attackSpeed = Tools.GetAttackSpeedAni((int)heroData.HeroAdvanceStats.atkspd);
			SetAttackSpeed(attackSpeed);
			movingSpeed = 1;
			
			gameObject = ObjectPool.SpawnEffect("EmptyObj", pos);
			gameObject.name = heroData.HeroAdvanceStats.name;
			gameObject.transform.forward = forwardDir;
			
			OnModelLoaded(prefab, null);
		}
		
		public void OnModelLoaded(object characterObject, object cookie)
		{
			hasInitModel = true;
			// The model is spawned by the hero data's asset name as a child of the root, at its
			// origin and facing the same way.
			GameObject charaterModel = ObjectPool.Spawn(heroData.HeroModelData.assetName, gameObject.transform);
			charaterModel.transform.localPosition = Vector3.zero;
			charaterModel.transform.forward = gameObject.transform.forward;
			
			AttackComboEffectData effectData = charaterModel.GetComponent<AttackComboEffectData>();
			
			Vector3 heroScale = charaterModel.transform.localScale * gameObject.transform.localScale.x;

			anim = charaterModel.GetComponent<Animation>();
			if (effectData.isConfigBaseMovingSpd == true && effectData.movingSpeed > 0 && effectData.baseMovingSpeed > 0) {
				hiddenBoostMovingAnimSpeed = effectData.movingSpeed / effectData.baseMovingSpeed;
			}
			// transComp may be null, in which case the collider radius is left alone.
			if (transComp != null) {
				transComp.UpdateCharaterColliderRadius(charaterModel);
			}
			
			SetIdleAnim();
			
			effectData.InitializeEffectOnJoint();
			isCharacterLoaded = true;
			// Covers the case where the start and base speeds were set before the model finished
			// loading.
			InitMovingAnimSpeed();
		}
		
		public void SetBaseMovingAnimSpeedValue(float baseSpeed) {
			baseMovingAnimSpeed = baseSpeed;
			InitMovingAnimSpeed();
		}
		
		public void SetStartMovingAnimSpeedValue(float startSpeed) {
			startMovingAnimSpeed = startSpeed;
			InitMovingAnimSpeed();
		}
		
		/// <summary>
		/// All three setters call this, so whichever of model, start speed and base speed arrives
		/// last applies the ratio. For example, start 1.5 over base 1 gives moving speed 1.5.
		/// </summary>
		public void InitMovingAnimSpeed() {
			if (isInitMovingAnimSpeed == false && isCharacterLoaded == true && startMovingAnimSpeed != 0 && baseMovingAnimSpeed != 0) {
				movingSpeed = Mathf.Clamp(startMovingAnimSpeed / baseMovingAnimSpeed, MIN_MOVING_SPEED, MAX_MOVING_SPEED);
				anim["Moving"].speed = movingSpeed;
				isInitMovingAnimSpeed = true;
			}
		}
		
		public void AttachCharacterAura(string auraEffectPath) {
			if(string.IsNullOrEmpty(auraEffectPath) == false) {
				GameObject goAura = ObjectPool.SpawnEffect(auraEffectPath);
				goAura.transform.parent = gameObject.transform;
				goAura.transform.localPosition = new Vector3(0, 0.02f, 0);
				heroAura.Add(goAura);
			}
		}
		
		public void DetachCharacterAura() {
			for (int i=0; i<heroAura.Count; i++) {
				ObjectPool.Recycle(heroAura[i]);
			}
			heroAura.Clear();
		}
		#endregion
		
		#region Animation
		public void SetIdleAnim()
		{
			// Leaving a moving or stun clip blends to idle over 0.3 s. Any other clip, such as an
			// attack, finishes first with idle queued behind it.
			if (currentAnim == "Moving" || currentAnim == "Stun") {
				currentAnim = "Idle";
				anim.CrossFade(currentAnim, 0.3f);	
			} else {
				currentAnim = "Idle";
				anim.PlayQueued(currentAnim);
			}
		}
		
		public void ForceIdleAnim() {
			currentAnim = "Idle";
			anim.CrossFade(currentAnim, 0.1f);
		}
		
		public void SetMovingAnim()
		{
			currentAnim = "Moving";
			// The stored speed is multiplied by the model boost and clamped. For example, 1.2
			// times 1.5 gives 1.8, while 1.5 times 1.5 is cut to 2.
			anim[currentAnim].speed = Mathf.Clamp(movingSpeed * hiddenBoostMovingAnimSpeed, MIN_MOVING_SPEED, MAX_MOVING_SPEED);
			anim.CrossFade(currentAnim, 0.1f);
		}
		
		public void SetDieAnim()
		{
			currentAnim = "Dead";
			anim.Play(currentAnim);
		}
		
		public void SetStunAnim()
		{
			currentAnim = "Stun";
			anim.CrossFade(currentAnim, 0.1f);
		}
		
		public void SetHitAnim(float duration) {
			// Stretches the hit clip to fit the duration; a 0.6 s clip with duration 0.3 plays at
			// speed 2. Idle is queued to blend in after it, and currentAnim is not changed, so the
			// queries still report the previous clip.
			anim["BeingHit"].speed = anim["BeingHit"].length / duration;
			anim.Play("BeingHit");
			anim.CrossFadeQueued("Idle", 0.05f, QueueMode.CompleteOthers);
		}
		
		public void SetFreezeAnim() {
			// Stops every clip without changing currentAnim, so the IsPlay queries turn false.
			anim.Stop();
		}
		
		public void SetVictoryAnim() {
			currentAnim = "Victory";
			anim.CrossFade(currentAnim);
			anim.CrossFadeQueued("Idle", 0.05f, QueueMode.CompleteOthers);
		}
		
		public void SetAttack(int attackId) {
			currentAttackId = attackId;
			currentAnim = attackIDtoAnimName[attackId];
			anim[currentAnim].speed = isActiveSkill[attackId] == true ? 1 : attackSpeed;
			// Active skills play at speed 1 and attacks play at attackSpeed. A clip already
			// playing is rewound to restart, and otherwise normal attack 1 blends in over 0.1 s
			// while other IDs cut in at once.
			if (anim.IsPlaying(currentAnim) == true) {
				anim.Rewind(currentAnim);
				anim.Play(currentAnim);
			} else {
				anim.CrossFade(currentAnim, attackId == 1 ? 0.1f : 0f);
			}
		}
		
		public void SetAttackSpeed(float speed) {
			attackSpeed = speed;
			// Only a current attack clip that is not a cast skill takes the new speed at once.
			// Otherwise the value waits for the next SetAttack.
			if (isActiveSkill[currentAttackId] == false && currentAnim == attackIDtoAnimName[currentAttackId]) {
				anim[currentAnim].speed = attackSpeed;
			}
		}
		
		public void SetMovingSpeed(float speed) {
			movingSpeed = speed;
			// The speed is pushed to the clip only while moving is current and a clip plays.
			// Otherwise SetMovingAnim reads it next time.
			if (currentAnim == "Moving" && anim.isPlaying == true) {
				SetMovingAnim();
			}
		}
		
		public string GetCurrentAnimation() {
			return currentAnim;
		}
		
		public bool IsPlayVictoryAnim() {
			return currentAnim == "Victory" && anim.isPlaying == true;
		}
		
		public bool IsPlayAttackAnim() {
			return (currentAnim == "NormalAttack1" || currentAnim == "NormalAttack2" || currentAnim == "SuperAttack") && anim.isPlaying == true;
		}
		
		public bool IsPlayCastSkillAnim() {
			return (currentAnim == "CastSkill" || currentAnim == "CastSkill2" || currentAnim == "CastSkill3" || currentAnim == "CastSkill4" || currentAnim == "CastSkill5" || currentAnim == "CastSkill6" || currentAnim == "CastSkill7" || currentAnim == "CastSkill8" || currentAnim == "CastSkill9") && anim.isPlaying == true;
		}
		#endregion
		
		public bool IsPlaying() {
			return anim.isPlaying;
		}

		public override void DestroyGameObject()
		{
			// Returns the model to the pool before the auras and the root, and only if a model was
			// loaded.
			if (anim && anim.gameObject)
				ObjectPool.Recycle(anim.gameObject);
			DetachCharacterAura();
			base.DestroyGameObject();
		}
		
		public GameObject GetCharacterObject() {
			// Null until OnModelLoaded has found the Animation on the model.
			if (anim == null) {
				return null;
			}
			return anim.gameObject;
		}
		
		public bool HasInitModel() {
			return hasInitModel;
		}
	}
}
