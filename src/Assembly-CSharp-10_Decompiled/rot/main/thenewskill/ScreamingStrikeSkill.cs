using rot.effectEditor;
using rot.main.skill;
using System.Collections.Generic;
using UnityEngine;
using Artemis;
using rot.main;
using utils.extension;
using rot.main.def;
using rot.main.components;
using rot.utils;

namespace rot.main.thenewskill
{
	// Token: 0x02000816 RID: 2070
	public class ScreamingStrikeSkill : TheNewActiveSkillRoutine
	{
		// Token: 0x060061E8 RID: 25064 RVA: 0x00061084 File Offset: 0x0005F484
		public ScreamingStrikeSkill(Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill)
		{
			this.explosionPath = this.SetEffect(0);
			this.pos = this.selfTransform.absolutePos;
			this.worldPos = this.selfTransform.absolutePosWorldView;
			// The direction is fixed at construction; later caster turns do not move the
			// explosions.
			this.forwardVector = this.SetAutoTargetDirection(true);
			// Forward is rotated 90° in the XZ plane. Forward (0,0,1) gives (-1,0,0).
			this.perpenVector = new Vector3(-this.forwardVector.z, 0f, this.forwardVector.x);
			// The first half of the frame events spawn effects and the second half deal damage.
			// With 6 events, 0–2 are effects and 3–5 are damage. With an odd count, the last event
			// gets no callback.
			int num = skillEffectData.frameEventCallback.Count / 2;
			for (int i = 0; i < skillEffectData.frameEventCallback.Count / 2; i++)
			{
				this.AddCallbackEvent(i, new TheNewActiveSkillRoutine.Callback(this.CallbackCreateEffect));
				this.AddCallbackEvent(i + num, new TheNewActiveSkillRoutine.Callback(this.CallbackDealDam));
			}
		}

		// Token: 0x1700086D RID: 2157
		// (get) Token: 0x060061EA RID: 25066 RVA: 0x006110A6 File Offset: 0x0005F4A6
		// (set) Token: 0x060061E9 RID: 25065 RVA: 0x0061109E File Offset: 0x0005F49E
		[SkillAttribute("explosion area range")]
		public float explosionAreaRange { get; set; }

		// Token: 0x060061EB RID: 25067 RVA: 0x00061168 File Offset: 0x0005F568
		public void CallbackCreateEffect()
		{
			Vector3 vector;
			// Offsets are created lazily and cached. CallbackDealDam reads explosionOffset[count],
			// so each effect event must fire before its matching damage event.
			if (this.countForEfect < this.explosionOffset.Count)
			{
				vector = this.explosionOffset[this.countForEfect];
			}
			else
			{
				// The random point lies within the radius and is shifted forward by one radius, so
				// the whole disc is in front. With range 2, z lies in 0..4 and x in -2..2.
				Vector2 vector2 = Random.insideUnitCircle * this.explosionAreaRange;
				vector = new Vector3(vector2.x, 0f, vector2.y + this.explosionAreaRange);
				this.explosionOffset.Add(vector);
			}
			GameObject gameObject = ObjectPool.SpawnEffect(this.explosionPath, this.worldPos + this.forwardVector * vector.z + this.perpenVector * vector.x);
			gameObject.transform.forward = this.forwardVector;
			this.countForEfect++;
		}

		// Token: 0x060061EC RID: 25068 RVA: 0x00061248 File Offset: 0x0005F648
		public void CallbackDealDam()
		{
			// The damage circle is centred damageRange (2.3) further forward than the effect drawn
			// at the same offset.
			this.damageArea = new TransformComponent(this.pos + this.forwardVector * (this.explosionOffset[this.count].z + this.damageRange) + this.perpenVector * this.explosionOffset[this.count].x, Vector3.right, new CircleCollider(this.damageRange));
			this.DetermineTargetsInCollider(this.damageArea, new ActiveSkillRoutine.ActionUnderCollider(this.ActionOnTarget));
			this.count++;
		}

		// Token: 0x060061ED RID: 25069 RVA: 0x006112EB File Offset: 0x0005F6EB
		public void ActionOnTarget(Entity target)
		{
			// The damage origin is the explosion centre, not the caster.
			this.DealPercentDamage(target, new DamageInfo(target, this, 6f, 1f, this.damageArea.absolutePos));
		}

		// Token: 0x0400572C RID: 22316
		private string explosionPath;

		// Token: 0x0400572D RID: 22317
		private Vector3 forwardVector;

		// Token: 0x0400572E RID: 22318
		private Vector3 perpenVector;

		// Token: 0x0400572F RID: 22319
		private Vector3 pos;

		// Token: 0x04005730 RID: 22320
		private Vector3 worldPos;

		// Token: 0x04005731 RID: 22321
		private TransformComponent damageArea;

		// Token: 0x04005732 RID: 22322
		private List<Vector3> explosionOffset = new List<Vector3>();

		// Token: 0x04005733 RID: 22323
		private int count;

		// Token: 0x04005734 RID: 22324
		private float damageRange = 2.3f;

		// Token: 0x04005735 RID: 22325
		private int countForEfect;
	}
}
