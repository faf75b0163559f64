/*
 * Chooses as main target the interesting target with the most negative entries in its
 * activeCCList, falling back to the auto target. At event 0, applies RemoveDebuffSkill to every
 * entity in a skillRadius circle around that target, rolling the passive for each one, and spawns
 * a slash effect at the target's position.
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
	public class Skill338_339_340 : TheNewActiveSkillRoutine
	{		
		public Skill338_339_340(Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) 
				: base(self, abilities, skillEffectData, passiveSkill) {
			
			// The target is fixed at construction, but its position is read only when event 0
			// fires.
			mainTarget = GetTarget ();

			AddCallbackEvent(0, CallbackActivate);

			fxSkill = SetEffect (0);
		}

		Entity mainTarget;
		string fxSkill;

		[Skill("skillRadius")]
		public float skillRadius{get; set;}

		void CallbackActivate() {
			TransformComponent targetsInRange = new TransformComponent(mainTarget.GetComponent<TransformComponent>().absolutePos,
				new Vector3(1, 0, 0), new CircleCollider(skillRadius));

			DetermineTargetsInCollider (targetsInRange, ActionOnTarget);

			GameObject slash = ObjectPool.SpawnEffect(fxSkill);
			slash.transform.position = mainTarget.GetComponent<TransformComponent>().absolutePosWorldView;
		}

		void ActionOnTarget(Entity target){
			// Constructed with 0.0f and 1.0f as its numeric arguments.
			new RemoveDebuffSkill(self, target, 0.0f, 1.0f);

			if (PassiveSkillChanceCheck (new DamageInfo (target, this, -1, -1))) {
				DLog.Log ("99 add passive");
				CastPassiveSkill (target);
			}
		}

		// Need to do this, because _mainTarget means everything to Skill_338
		// And that it should be the hero that been debuffed most.
		// Could not use [interestingTargets]
		Entity GetTarget() {
			Entity aliveTar = null;
			
			// Starting at 0 means a target with no debuffs is never chosen here. Ties keep the
			// earliest target, and if no target has debuffs the auto target is used.
			int mostDebuffCount = 0;
			Bag<Entity> targets = InterestingTargets;
			for (int i = 0; i < targets.Count; ++i) {
				if (!Tools.IsValidEntity<HealthComponent> (targets [i])) {
					continue;
				}
			
				int debuffCount = CountDebuff (targets[i].GetComponent<AttackComponent> ());
				if (debuffCount > mostDebuffCount) {
					mostDebuffCount = debuffCount;
					aliveTar = targets[i];
				}
			}

			if (aliveTar != null) {
				return aliveTar;
			} else {
				return GetAutoTarget (-1, default (Vector3));
			}
		}

		/// <summary>
		/// Counts the entries whose isPositiveBuff is false.
		/// </summary>
		int CountDebuff(AttackComponent atkComp) {
			int count = 0;

			for(int i = 0; i < atkComp.activeCCList.Count; ++i) {
				if (!atkComp.activeCCList [i].isPositiveBuff) {
					count += 1;
				}
			}

			return count;
		}

		public override void SetInterestingTarget ()
		{
			SetInterestingTarget (Tools.GetGroupPerspectiveAdaption(self.Group, "a"));
		}
	}
}
