using Artemis;
using rot.effectEditor;
using rot.main.components;
using rot.main.skill;
using rot.utils;
using UnityEngine;

namespace rot.main.thenewskill
{
	// Frost waves: at each pair of the effect's callbacks an ice field forms on the nearest enemy (or a random spot
	// ahead), then hurts and slows everyone in it (damageRange). The caster stands still until the last wave.
	// Derived skills change what a wave does to each target (ActionOnTarget).
	public class Skill1002993 : TheNewActiveSkillRoutine
	{
		[SkillAttribute("damageRange")]
		public float damageRange { get; set; }

		[SkillAttribute("slow percentage")]
		public float slowDownPercentage { get; set; }

		[SkillAttribute("slow duration")]
		public float slowDuration { get; set; }

		string icePath;
		int mobilityKey = -1;
		bool releasedImmobility;
		int count;
		int maxCount;
		Vector3 posAbs;
		Vector3 posWorldview;

		public Skill1002993(Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
			: base(self, abilities, skillEffectData, passiveSkill)
		{
			if (damageRange <= 0f)
				damageRange = 2f;
			if (slowDownPercentage <= 0f)
				slowDownPercentage = 30f;
			if (slowDuration <= 0f)
				slowDuration = 2f;
			MovementComponent move = self.GetComponent<MovementComponent>();
			if (move != null)
				mobilityKey = move.GetLockMobilityKey();
			icePath = SetEffect(0);
			maxCount = skillEffectData.frameEventCallback.Count / 2;
			for (int i = 0; i < maxCount; i++)
			{
				AddCallbackEvent(i * 2, CallbackCreateIce);
				AddCallbackEvent(i * 2 + 1, CallbackDealdam);
			}
		}

		public void CallbackCreateIce()
		{
			Entity target = GetAutoTarget(-1, default(Vector3));
			if (target == null)
			{
				Vector2 r = Random.insideUnitCircle * 7f;
				posAbs = selfTransform.forward * 3f + new Vector3(selfTransform.absolutePos.x + r.x, 0f, selfTransform.absolutePos.z + r.y);
				posWorldview = posAbs - selfTransform.worldViewDifference;
			}
			else
			{
				TransformComponent t = target.GetComponent<TransformComponent>();
				posAbs = t.absolutePos;
				posWorldview = t.absolutePosWorldView;
			}
			ObjectPool.SpawnEffect(icePath, posWorldview);
		}

		public void CallbackDealdam()
		{
			TransformComponent area = new TransformComponent(posAbs, Vector3.right, new CircleCollider(damageRange));
			DetermineTargetsInCollider(area, new ActiveSkillRoutine.ActionUnderCollider(ActionOnTarget));
			count++;
			if (count >= maxCount)
				ReleaseImmobility();
		}

		public virtual void ActionOnTarget(Entity target)
		{
			DealPercentDamage(target, new DamageInfo(target, this, 4f, 1f, self));
			if (Tools.IsValidEntity<AttackComponent>(target) && !Tools.IsGhostTarget(target))
				new MobilityDownSkill(self, target, slowDownPercentage / 100f, slowDuration);
		}

		void ReleaseImmobility()
		{
			if (releasedImmobility)
				return;
			releasedImmobility = true;
			if (mobilityKey >= 0)
				self.GetComponent<MovementComponent>().RemoveLockMobilityKey(mobilityKey);
		}

		public override void OnExit()
		{
			ReleaseImmobility();
			base.OnExit();
		}
	}
}
