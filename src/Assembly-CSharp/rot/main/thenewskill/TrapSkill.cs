/*
 * A trap with no caster, built from a centre, a radius and a damage value. Callback 0 checks two
 * rectangles beside the centre and deals the fixed damage once per target, spawning the collected
 * hit effects on each; ProcessingActionBlocks spawns the effects of type 0 blocks at the trap
 * centre as their times come up. Passive skills never trigger.
 */
namespace rot.main.thenewskill {
	using rot.effectEditor;
	using rot.main.components;
	using rot.main.skill;
	using rot.objectPooling;
	using System;
	using System.Collections.Generic;
	using UnityEngine;

	public class TrapSkill : TheNewActiveSkillRoutine {
		private TransformComponent damageArea;

		private TransformComponent area1;

		private TransformComponent area2;

		private float damValue;

		private float damRadius;

		private List<string> behitEffects;

		private Vector3 worldViewDifference;

		public TrapSkill(Vector3 damAbsoluteCenter, float damRadius, float damValue, List<ActionBlock> actionBlocks, List<float> eventCallback, PassiveSkillCreator passiveSkill, float skillDuration) : base(null, 0f, passiveSkill, actionBlocks, eventCallback, 0f, skillDuration, 0f) {
			this.damageArea = new TransformComponent(damAbsoluteCenter, Vector3.right, new CircleCollider(damRadius));
			// Rectangles offset half a radius sideways and back: for centre (0,0,0) and radius 2
			// their centres are (1,0,-1) and (-1,0,-1), each RectangleCollider(2, 1).
			this.area1 = new TransformComponent(damAbsoluteCenter + (Vector3.right - Vector3.forward) * damRadius / 2f, Vector3.forward, new RectangleCollider(damRadius, damRadius / 2f));
			this.area2 = new TransformComponent(damAbsoluteCenter + (-Vector3.right - Vector3.forward) * damRadius / 2f, Vector3.forward, new RectangleCollider(damRadius, damRadius / 2f));
			base.AddCallbackEvent(0, new TheNewActiveSkillRoutine.Callback(this.callback));
			this.damRadius = damRadius;
			this.behitEffects = new List<string>();
			for (int i = 0; i < actionBlocks.Count; i++) {
				// Type 4 blocks are marked passed so the timed loop skips them; their effect paths
				// are spawned on hit targets instead.
				if ((int)actionBlocks[i].type == 4) {
					this.passedActions[i] = true;
					this.behitEffects.Add(actionBlocks[i].effectPath);
				}
			}

			// Stored negated, so 30 becomes -30 and goes as is to DealPreciseDamage.
			this.damValue = -damValue;
		}

		public override void SetInterestingTarget() {
			base.SetInterestingTarget("l");
		}

		public void callback() {
			base.DetermineTargetsInCollider(this.area1, new ActiveSkillRoutine.ActionUnderCollider(this.ActionOnTarget));
			base.DetermineTargetsInCollider(this.area2, new ActiveSkillRoutine.ActionUnderCollider(this.ActionOnTarget));
		}

		public void ActionOnTarget(Artemis.Entity target) {
			// A target found by both rectangle checks is damaged and given effects only once.
			if (!this.CollidedEntityIdList.Contains(target.Id)) {
				this.CollidedEntityIdList.Add(target.Id);
				for (int i = 0; i < this.behitEffects.Count; i++) {
					ObjectPool.SpawnEffect(this.behitEffects[i], target.GetComponent<TransformComponent>().absolutePosWorldView);
				}

				base.DealPreciseDamage(target, this.damValue, null);
			}
		}

		protected override void ProcessingActionBlocks() {
			for (int i = 0; i < this.actionBlocks.Count; i++) {
				// Handles each unpassed block whose countdown lies in (timePassed, nextTime];
				// blocks of a type other than 0 are only marked passed.
				if (!this.passedActions[i] && this.actionBlocks[i].countdown > base.timePassed && this.actionBlocks[i].countdown <= base.nextTime) {
					this.passedActions[i] = true;
					if (this.actionBlocks[i].type == 0) {
						ObjectPool.SpawnEffect(this.actionBlocks[i].effectPath, this.damageArea.absolutePosWorldView);
					}
				}
			}
		}

		public override bool PassiveSkillChanceCheck(DamageInfo damageInfo) {
			return false;
		}

		public override void CastPassiveSkill(Artemis.Entity target) {
		}
	}
}
