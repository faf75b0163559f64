/*
 * Picks an automatically chosen target and, at event 0, applies a passive with standDuration and
 * places an ice effect on it. At event 1 the skill switches its interesting targets to the "e"
 * perspective, creates a circular projectile at the caster that deals damagePercent through
 * OnCollisionEnd, and swaps the ice for an explosion. Event 2 removes the projectile. Events from
 * 3 onward call CallbackHealing healingTimeCount times; with a count of 2, events 3 and 4 are
 * registered.
 */
using UnityEngine;
using rot.effectEditor;
using rot.main.components;
using Artemis;
using nFury.Utils.Core;
using rot.main.systems;
using rot.utils;
using rot.main.datamanager;
using rot.main.skill;

namespace rot.main.thenewskill
{
	public class Skill315_316_317 : TheNewActiveSkillRoutine
	{		
		public Skill315_316_317(Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill) {
			target = GetAutoTarget(-1, default(Vector3));

			if (target.Tag == "p") {
				// It means self...
				target = GetAutoTarget(target.Id, default(Vector3));
			}			

			AddCallbackEvent(0, CallbackPassive);
			AddCallbackEvent(1, CallbackDealDamage);
			AddCallbackEvent(2, CallbackRelease);

			for (int i = 3; i < 3 + healingTimeCount; ++i) {
				AddCallbackEvent(i, CallbackHealing);
			}

			iceFx = SetEffect (0);
			explosionFx = SetEffect (1);
		}

		[Skill("healingTimeCount")]
		public int healingTimeCount { get; set;}

		[Skill("standDuration")]
		public float standDuration { get; set;}

		[Skill("damagePercent")]
		public float damagePercent{get; set;}

		[Skill("DamageRange")]
		public float damageRange {get; set;}

		public override void SetInterestingTarget ()
		{
			SetInterestingTarget (Tools.GetGroupPerspectiveAdaption(self.Group, "a"));
		}

		string iceFx;
		string explosionFx;

		GameObject _iceObj;

		Entity target;

		void CallbackPassive() {
			new Skill315_316_317_Passive (self, target, 1, standDuration);

			// _iceObj is kept so CallbackDealDamage can recycle it, which relies on event 0 firing
			// before event 1.
			_iceObj = ObjectPool.SpawnEffect (iceFx);
			_iceObj.transform.position = target.GetComponent<TransformComponent> ().absolutePosWorldView;
		}

		void CallbackRelease() {
			RemoveAllProjectileEntity ();
		}

		void CallbackDealDamage() {
			// Re-set interesting target
			SetInterestingTarget (Tools.GetGroupPerspectiveAdaption(self.Group, "e"));			

			Entity projectileEntity = entityWorld.CreateEntity ();
			// The projectile is a damageRange circle fixed at the caster's position at the moment
			// event 1 fires.
			projectileEntity.AddComponent (new TransformComponent (selfTransform.absolutePos,
				new Vector3 (1, 0, 0), new CircleCollider (damageRange)));
			AddProjectileEntityToList (projectileEntity);

			ObjectPool.Recycle (_iceObj);

			GameObject explosion = ObjectPool.SpawnEffect (explosionFx);
			explosion.transform.position = target.GetComponent<TransformComponent> ().absolutePosWorldView;
		}

		void CallbackHealing() {
			// The amount is the caster's max health times attackPowerMultiplier. OnCollisionEnd
			// also writes that multiplier, setting it to damagePercent.
			DealPreciseDamage(target, self.GetComponent<HealthComponent>().MaxHealth * attackPowerMultiplier, null);
		}

		public override void OnCollisionEnd(Entity projectile, Entity target)
		{
			attackPowerMultiplier = damagePercent;
			DealPercentDamage(target, null);
		}

		/// <summary>
		/// Only targets outside the caster's group can trigger the passive.
		/// </summary>
		public override bool PassiveSkillChanceCheck(DamageInfo damageInfo) {
			var target = damageInfo.target;
			if (target.Group != self.Group) {
				return base.PassiveSkillChanceCheck (damageInfo);
			}

			return false;
		}
	}
}
