/*
 * Drops a ray strike on an auto-chosen point. Frame events alternate between two steps: one places
 * a circular damage area and plays the cast effect, and the next damages every target inside that
 * area and attaches a hit effect to each. The create step stores the circle in damageArea and the
 * damage step reads it, so each damage event acts on the circle placed by the event just before
 * it.
 */
using Artemis;
using UnityEngine;
using Tools = rot.utils.Tools;
using System;
using rot.main.components;
using rot.main.skill;

namespace rot.main.thenewskill
{
	public class SolarRaySkill : TheNewActiveSkillRoutine {
		private string behitEffect;
		private string castEffect;
		private TransformComponent damageArea;
        private bool isFirst = true;
		public SolarRaySkill(
		    Entity self,
		    EntityAbilities abilities,
		    rot.effectEditor.SkillEffectData3 skillEffectData,
		    PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill) {
			// Events are registered in pairs, even index for create and odd index for damage. With
			// an odd event count the last event gets no callback: five events register 0 to 3
			// only.
			for (int i = skillEffectData.frameEventCallback.Count, j = 0; j < i - 1; j += 2) {
				AddCallbackEvent(j, CallbackCreate);
				AddCallbackEvent(j + 1, CallbackDealdam);
			}
			behitEffect = SetEffect(1);
			castEffect = SetEffect(0);
		}
		[SkillAttribute("AOE")] public float damageRange { get; set; }
		
		public void CallbackCreate(
		) {
            Vector3 pointPos = Vector3.zero;
            Vector3 castPos = Vector3.zero;
            GetAutoTargetPos(out pointPos, out castPos, 4.0f);
            // The first strike lands exactly on the target point. Later strikes shift both points
            // by up to cookieValue on X and on Z.
            Vector3 randomOff = isFirst ? Vector3.zero : new Vector3(Tools.Random.RangeFloat(-skillEffectData.cookieValue, skillEffectData.cookieValue), 0, Tools.Random.RangeFloat(-skillEffectData.cookieValue, skillEffectData.cookieValue));
            isFirst = false;
            pointPos += randomOff;
            castPos += randomOff;
			damageArea = new TransformComponent(pointPos, Vector3.right, new CircleCollider(damageRange));
			ObjectPool.SpawnEffect(castEffect, castPos);
		}

		public void CallbackDealdam(
		) {
			DetermineTargetsInCollider(damageArea, ActionOnTarget);
		}
		public void ActionOnTarget(
		    Entity target
		) {
			GameObject goDamage = ObjectPool.SpawnEffect(behitEffect, target.GetComponent<TransformComponent>().absolutePosWorldView);
			// Parenting the hit effect to the target's game object makes it follow the target.
			goDamage.transform.parent = target.GetComponent<CharacterMediatorComponent>().GetGameObject().transform;
			DealPercentDamage(target, new DamageInfo(target, this, 4, 1, self));
		}
	}
}
