using rot.effectEditor;
using rot.main.skill;
using utils.rot.utils;
using Artemis;
using rot.main;
using drataTo.Utils;
using UnityEngine;
using rot.main.def;
using rot.main.components;

namespace rot.main.thenewskill
{
	// Token: 0x02000844 RID: 2116
	public class Skill1001582 : TheNewActiveSkillRoutine
	{
		// Token: 0x0600626E RID: 25198 RVA: 0x0060B120 File Offset: 0x00609520
		public Skill1001582(Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill)
		{
			// Caster movement stays locked until the key is released, either after the last damage
			// event or in OnExit.
			this.mobilityKey = self.GetComponent<MovementComponent>().GetLockMobilityKey();
			this.icePath = this.SetEffect(0);
			// Events alternate: create ice, then deal damage. With 6 events, maxCount is 3 and the
			// lock is released after the third damage event.
			for (int i = 0; i < skillEffectData.frameEventCallback.Count / 2; i++)
			{
				this.AddCallbackEvent(i * 2, new TheNewActiveSkillRoutine.Callback(this.CallbackCreateIce));
				this.AddCallbackEvent(i * 2 + 1, new TheNewActiveSkillRoutine.Callback(this.CallbackDealdam));
			}
			this.maxCount = skillEffectData.frameEventCallback.Count / 2;
		}

		// Token: 0x17000879 RID: 2169
		// (get) Token: 0x06006271 RID: 25201 RVA: 0x0006383A File Offset: 0x00060C3A
		// (set) Token: 0x06006270 RID: 25200 RVA: 0x00063832 File Offset: 0x00060C32
		[SkillAttribute("damageRange")]
		public float damageRange { get; set; }

		// Token: 0x06006272 RID: 25202 RVA: 0x0006384C File Offset: 0x00060C4C
		public void CallbackCreateIce()
		{
			Entity autoTarget = this.GetAutoTarget(-1, default(Vector3));
			if (autoTarget == null)
			{
				// With no target, the spot is a random point within 7 of a point 3 ahead of the
				// caster, with y forced to 0.
				Vector2 vector = Random.insideUnitCircle * 7f;
				this.posAbs = this.selfTransform.forward * 3f + new Vector3(this.selfTransform.absolutePos.x + vector.x, 0f, this.selfTransform.absolutePos.z + vector.y);
				this.posWorldview = this.posAbs - this.selfTransform.worldViewDifference;
			}
			else
			{
				this.lastTargetId = autoTarget.Id;
				TransformComponent component = autoTarget.GetComponent<TransformComponent>();
				this.posAbs = component.absolutePos;
				this.posWorldview = component.absolutePosWorldView;
			}
			ObjectPool.SpawnEffect(this.icePath, this.posWorldview);
		}

		// Token: 0x06006273 RID: 25203 RVA: 0x0006391C File Offset: 0x00060D1C
		public void CallbackDealdam()
		{
			TransformComponent damageArea = new TransformComponent(this.posAbs, Vector3.right, new CircleCollider(this.damageRange));
			this.DetermineTargetsInCollider(damageArea, new ActiveSkillRoutine.ActionUnderCollider(this.ActionOnTarget));
			this.count++;
			// The lock is released once, and the flag stops OnExit from releasing it a second
			// time.
			if (this.count >= this.maxCount && !this.releasedImmobility)
			{
				this.self.GetComponent<MovementComponent>().RemoveLockMobilityKey(this.mobilityKey);
				this.releasedImmobility = true;
			}
		}

		// Token: 0x06006274 RID: 25204 RVA: 0x00062993 File Offset: 0x00060D93
		public void ActionOnTarget(Entity target)
		{
			this.DealPercentDamage(target, new DamageInfo(target, this, 6f, 1f, this.self));
		}

		// Token: 0x06006275 RID: 25205 RVA: 0x006119FC File Offset: 0x0060FDFC
		public override void OnExit()
		{
			// This covers a skill that ends before all damage events have fired.
			if (!this.releasedImmobility)
			{
				this.self.GetComponent<MovementComponent>().RemoveLockMobilityKey(this.mobilityKey);
			}
			base.OnExit();
		}

		private bool releasedImmobility;

		private int mobilityKey;

		private string icePath;

		private int count;

		private int maxCount;

		private Vector3 posAbs;

		private Vector3 posWorldview;

		private int lastTargetId = -1;
	}
}
