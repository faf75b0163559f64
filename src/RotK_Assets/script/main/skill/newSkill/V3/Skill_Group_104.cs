/*
 * Dashes toward an auto-chosen enemy, then strikes a rectangle in front of the caster on each
 * later frame event and ends with a stronger last hit. The enemy found at the dash, or the first
 * one struck later, stays in lockedTarget. While that enemy remains valid and inside the area,
 * each hit damages it alone.
 */
using Artemis;
using UnityEngine;
using System;
using rot.main.components;
using rot.main.skill;

namespace rot.main.thenewskill
{
	public class Skill_Group_104 : TheNewActiveSkillRoutine {

		private Entity lockedTarget;

		public Skill_Group_104(
		    Entity self,
		    EntityAbilities abilities,
		    rot.effectEditor.SkillEffectData3 skillEffectData,
		    PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill) {
			lockedTarget = null;
			AddCallbackEvent(0, CallbackStartDash);
			AddCallbackEvent(maxHitCount, CallbackLastHit);
			// With maxHitCount 4, event 0 dashes, events 1 to 3 are normal hits and event 4 is the
			// last hit.
			for (int i = 1; i < maxHitCount; i++) {
				AddCallbackEvent(i, CallbackNormalHit);
			}
		}
		[SkillAttribute("MaxRange")] public float maxRange { get; set; }
		[SkillAttribute("MaxHitCount")] public int maxHitCount { get; set; }
		[SkillAttribute("LastHitPower")] public float lastHitPowerMultiplier { get; set; }
		[SkillAttribute("MiniStunDuration")] public float miniStunDuration { get; set; }
		[SkillAttribute("DamageLength")] public float damageLength { get; set; }
		[SkillAttribute("DamageRadius")] public float damageRadius { get; set; }
		[SkillAttribute("LastMiniStunDuration")] public float lastMiniStunDuration { get; set; }
		[SkillAttribute("KnockbackDistance")] public float knockbackDistance { get; set; }
		[SkillAttribute("KnockbackDuration")] public float knockbackDuration { get; set; }
		[SkillAttribute("LastKnockbackDistance")] public float lastKnockbackDistance { get; set; }
		[SkillAttribute("LastKnockbackDuration")] public float lastKnockbackDuration { get; set; }
		[SkillAttribute("DamageAoeOffset")] public float damageAoeOffset { get; set; }
		[SkillAttribute("OffsetDash")] public float offsetDash { get; set; }
		[SkillAttribute("DashFrames")] public float dashFrames { get; set; }
		
		private void CallbackStartDash(
		) {
			lockedTarget = GetAutoTarget(-1);
			Vector3 target;
			float dist;
			if (lockedTarget != null) {
				target = lockedTarget.GetComponent<TransformComponent>().absolutePos;
				dist = rot.utils.Tools.Sqrt(rot.utils.Tools.SquareDistance(target - selfTransform.absolutePos));
				// A negative offsetDash stops short of the target, but only when the target is
				// farther away than the offset: dist 5 with offset -1.5 dashes 3.5, while dist 1
				// stays 1. A positive offset always overshoots. The result is then capped at
				// maxRange.
				if (dist > -offsetDash) {//move in
					dist += offsetDash;
				}
				if (dist > maxRange) {
					dist = maxRange;
				}
			} else {//cannot find enemy, dash forward
				target = selfTransform.absolutePos + selfTransform.forward;
				dist = maxRange;
			}
			Vector3 dir = (target - selfTransform.absolutePos).normalized;
			// The push covers dist along the horizontal direction over dashFrames / fps seconds.
			self.GetComponent<MovementComponent>().AddMovingRequest(
				MovingRequestPool.Instance.GetPushRequest(
					AccessLevel.AdvanceAccess,
					MovingRequest.AccessTypeMoving,
					new Vector2(dir.x, dir.z),
					dist,
					dashFrames / fps));
		}
		private void CallbackNormalHit(
		) {
			TransformComponent damageArea = GetDamageArea();
			// The locked enemy is hit alone while it is still an interesting target, is not being
			// deleted, and is inside the area. Otherwise the lock is dropped and the area is
			// searched afresh.
			if (lockedTarget != null &&
			    InterestingTargets.Contains(lockedTarget) &&
			    !lockedTarget.DeletingState &&
			    ColliderManager.IsCollided(
				    damageArea,
				    lockedTarget.GetComponent<TransformComponent>())) {
				NormalHitOnTarget(lockedTarget);
			} else {
				lockedTarget = null;
				DetermineTargetsInCollider(damageArea, NormalHitOnTarget);
			}
		}
		private void CallbackLastHit(
		) {
			TransformComponent damageArea = GetDamageArea();
			if (lockedTarget != null &&
			    InterestingTargets.Contains(lockedTarget) &&
			    !lockedTarget.DeletingState &&
			    ColliderManager.IsCollided(
				    damageArea,
				    lockedTarget.GetComponent<TransformComponent>())) {
				LastHitOnTarget(lockedTarget);
			} else {
				lockedTarget = null;
				DetermineTargetsInCollider(damageArea, LastHitOnTarget);
			}
		}

		private void NormalHitOnTarget(
		    Entity target
		) {
			// During a fresh search, the first target struck becomes locked and every other target
			// in that search returns here, so each hit damages one enemy.
			if (lockedTarget != null && lockedTarget.Id != target.Id) {
				return;
			}
			lockedTarget = target;
			if (miniStunDuration > 0f) {
				new StunSkill(self, target, 0f, miniStunDuration);
			}
			// A positive knockbackDistance gives knockback lasting knockbackDuration. Otherwise
			// the damage info is built with -1 for both values.
			DamageInfo damageInfo = knockbackDistance > 0f ? new DamageInfo(target, this, knockbackDistance, knockbackDuration, self) : new DamageInfo(target, this, -1f, -1f);
			DealPercentDamage(target, damageInfo);
		}

		private void LastHitOnTarget(
		    Entity target
		) {
			if (lockedTarget != null && lockedTarget.Id != target.Id) {
				return;
			}
			lockedTarget = target;
			if (lastMiniStunDuration > 0f) {
				new StunSkill(self, target, 0f, lastMiniStunDuration);
			}
			DamageInfo damageInfo = lastKnockbackDistance > 0f ? new DamageInfo(target, this, lastKnockbackDistance, lastKnockbackDuration, self) : new DamageInfo(target, this, -1f, -1f);
			// The last hit sets lastHitPowerMultiplier on the damage info's caster skill before
			// the damage is dealt.
			damageInfo.casterSkill.attackPowerMultiplier = lastHitPowerMultiplier;
			DealPercentDamage(target, damageInfo);
		}

		private TransformComponent GetDamageArea() {
			// Cross(forward, up) is horizontal and at right angles to the facing; for forward
			// (0,0,1) it is (-1,0,0). The rectangle is placed damageAoeOffset ahead, its start is
			// moved back half of damageLength along that axis, and it is laid along the axis.
			Vector3 right = Vector3.Cross(selfTransform.forward, Vector3.up);
			TransformComponent transformComponent = new TransformComponent(
				selfTransform.absolutePos + selfTransform.forward * damageAoeOffset - right / 2f * damageLength,
				right,
				new RectangleCollider(damageLength, damageRadius));
			return transformComponent;
		}

	}
}
