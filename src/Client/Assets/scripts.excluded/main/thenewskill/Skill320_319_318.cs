/*
 * At event 0, picks a target from the caster's "a"-perspective group, or the caster itself when
 * none is valid. It may cast the passive on that target, then creates a circular projectile with a
 * ground effect that follows the target and damages anything it collides with. A fireball effect
 * is attached to the target's head. Event 1 removes the projectile.
 */
using UnityEngine;
using rot.effectEditor;
using rot.main.components;
using Artemis;
using Artemis.Utils;
using nFury.Utils.Core;
using rot.main.systems;
using rot.utils;
using rot.main.datamanager;
using rot.main.skill;

namespace rot.main.thenewskill
{
	public class Skill320_319_318 : TheNewActiveSkillRoutine
	{		
		public Skill320_319_318(Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill) {
			AddCallbackEvent(0, CallbackCreate);
			AddCallbackEvent(1, CallbackRemove);

			fireballEffect = SetEffect (0);
			groundEffect = SetEffect (1);

			// Copies tickDmgDelay into the base routine's restBetweenHit field.
			restBetweenHit = tickDmgDelay;
		}

		string fireballEffect;
		string groundEffect;

		[Skill("damage range")]
		public int damageRange { get; set;}

		[Skill("mobilityUp chance (0..1)")]
		public float mobilityUpChance { get; set; }

		[Skill("duration")]
		public float mobilityUpDuration { get; set; }
		
		[Skill("percentage (0..1)")]
		public float mobilityUpPercentage { get; set; }

		[Skill("tickDmg delay")]
		public float tickDmgDelay { get; set; }

		public void CallbackCreate() {
			target = CustomAutoTarget ();

			// When no valid target is found, the caster becomes the target, so the circle and
			// fireball sit on itself.
			if (Tools.IsValidEntity<TransformComponent> (target)) {
				targetTrans = target.GetComponent<TransformComponent> ();
			} else {
				target = self;
				targetTrans = selfTransform;
			}

			// The override below lets the passive fire only when the target shares the caster's
			// group.
			if (PassiveSkillChanceCheck (new DamageInfo (target, this, -1, -1))) {
				CastPassiveSkill (target);
			}			

			Entity projectileEntity = entityWorld.CreateEntity();
			projectileEntity.AddComponent(
				new TransformComponent(targetTrans.absolutePos,
					new Vector3(1, 0, 0), new CircleCollider(damageRange)));

			projectileEntity.AddComponent(
				new ObjectMediatorComponent(
					groundEffect, 
					targetTrans.absolutePosWorldView,
					new Vector3(1, 0, 0), false));

			AddProjectileEntityToList(projectileEntity);



			GameObject fireball = ObjectPool.SpawnEffect(fireballEffect);
			fireball.transform.parent = target.GetComponent<CachingComponent>().GetHead();
			// After parenting, the fireball is snapped to the head's position and rotation.
			fireball.transform.position = fireball.transform.parent.position;
			fireball.transform.rotation = fireball.transform.parent.rotation;
		}

		public Entity CustomAutoTarget()
		{
			// Searches the group that the "a" perspective maps to from the caster's own group.
			string targetGroup = Tools.GetGroupPerspectiveAdaption(self.Group, "a");

			Debug.Log("22222222222222 target key: " + targetGroup + " self group:" + self.Group);

			Bag<Entity> targets = entityWorld.GroupManager.GetEntities (targetGroup);

			return Tools.ProcessFindTargetForNormalAttack(self, targets, 30*30, -1, new Vector3());
		}

		public void CallbackRemove() {
			RemoveAllProjectileEntity ();
		}

		public override void OnCollision(Entity projectile, Entity target, float deltaTime)
		{
			// Each collision call deals percent damage with a DamageInfo built from the target,
			// this skill, 2, 0.7 and the caster.
			DealPercentDamage (target, new DamageInfo(target, this, 2, 0.7f, self));
		}

		Entity target;
		TransformComponent targetTrans;
		public override void OnProjectileUpdate(Entity projectile, float deltaTime) {
			// The circle and its ground effect track the target each update. Once the target is no
			// longer valid, they stay where they last were.
			if (Tools.IsValidEntity (target)) {
				projectile.GetComponent<TransformComponent> ().absolutePos = targetTrans.absolutePos;
				projectile.GetComponent<ObjectMediatorComponent> ().SetMovingTo (targetTrans.absolutePosWorldView);
			}
		}

		public override bool PassiveSkillChanceCheck(DamageInfo damageInfo) {
			var target = damageInfo.target;
			if (target.Group == self.Group) {
				return base.PassiveSkillChanceCheck (damageInfo);
			}

			return false;
		}
	}
}
