/*
 * Strikes in expanding waves around the spot where the caster stood. The first event hits a circle
 * of radius DamageRange around the caster and saves that position together with four horizontal
 * directions. Each later event hits four circles further out along those directions. The
 * first-wave event must run before the others, because they read centerPos and dirs.
 */
using Artemis;
using UnityEngine;
using rot.main.components;
using rot.main.skill;

namespace rot.main.thenewskill
{
	public class SovereignJudgmentSkill : TheNewActiveSkillRoutine {
		private float DamageRange = 2f;
		private Vector3[] dirs;
		private Vector3 centerPos;
		private float waveDis = 3.2f;
		private int count = 1;
		
		private string otherWaveEffect;
		
		public SovereignJudgmentSkill(
		    Entity self,
		    EntityAbilities abilities,
		    rot.effectEditor.SkillEffectData3 skillEffectData,
		    PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill) {
			AddCallbackEvent(0, CallbackFirstWave);
			AddCallbackEvent(1, CallbackOtherWave);
			AddCallbackEvent(2, CallbackOtherWave);
			otherWaveEffect = SetEffect(1);
		}
		
		public void CallbackFirstWave(
		) {
			TransformComponent firstWaveArea = new TransformComponent(selfTransform.absolutePos, Vector3.right, new CircleCollider(DamageRange));
			DetermineTargetsInCollider(firstWaveArea, ActionOnTarget);
			centerPos = selfTransform.absolutePos;
			// This vector is the facing turned a quarter turn in the XZ plane, so the four
			// directions form a cross.
			Vector3 right = new Vector3(-selfTransform.forward.z, 0f, selfTransform.forward.x);
			dirs = new Vector3[4];
			dirs[0] = selfTransform.forward;
			dirs[1] = -selfTransform.forward;
			dirs[2] = right;
			dirs[3] = -right;
		}


		public void CallbackOtherWave(
		) {
			TransformComponent otherWaveArea = new TransformComponent(selfTransform.absolutePos, Vector3.right, new CircleCollider(DamageRange));
			for (int i = 0; i < 4; i++) {
				// count starts at 1 and grows after each wave, so the circles sit 3.2 units out on
				// the second event and 6.4 on the third. They stay centered on the saved position
				// even if the caster moves.
				otherWaveArea.absolutePos = centerPos + dirs[i] * count * waveDis;
				ObjectPool.SpawnEffect(otherWaveEffect, otherWaveArea.absolutePosWorldView);
				DetermineTargetsInCollider(otherWaveArea, ActionOnTarget);
			}
			count++;
		}

		public void ActionOnTarget(
		    Entity target
		) {
			DealPercentDamage(target, new DamageInfo(target, this, 6f, 1.2f, self));
		}
	}
}
