using rot.effectEditor;
using rot.main.skill;
using Artemis;
using rot.main;
using rot.main.def;
using rot.main.components;

namespace rot.main.thenewskill
{
	// Token: 0x02000847 RID: 2119
	public class Skill1001701 : TheNewActiveSkillRoutine
	{
		// Token: 0x06006281 RID: 25217 RVA: 0x00061E3C File Offset: 0x0006023C
		public Skill1001701(Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill)
		{
			this.AddCallbackEvent(0, new TheNewActiveSkillRoutine.Callback(this.CallbackCreate));
			this.AddCallbackEvent(1, new TheNewActiveSkillRoutine.Callback(this.CallbackRemove));
			// restBetweenHit is 1 for this skill.
			this.restBetweenHit = 1f;
		}

		// Token: 0x1700087A RID: 2170
		// (get) Token: 0x06006283 RID: 25219 RVA: 0x00063B57 File Offset: 0x00061F57
		// (set) Token: 0x06006282 RID: 25218 RVA: 0x00063B4F File Offset: 0x00061F4F
		[SkillAttribute("poisonPower percentage")]
		public int poisonPowerPercentage { get; set; }

		// Token: 0x1700087B RID: 2171
		// (get) Token: 0x06006285 RID: 25221 RVA: 0x00063B68 File Offset: 0x00061F68
		// (set) Token: 0x06006284 RID: 25220 RVA: 0x00063B60 File Offset: 0x00061F60
		[SkillAttribute("poison CC duration")]
		public float poisonCCDuration { get; set; }

		// Token: 0x1700087C RID: 2172
		// (get) Token: 0x06006287 RID: 25223 RVA: 0x00063B79 File Offset: 0x00061F79
		// (set) Token: 0x06006286 RID: 25222 RVA: 0x00063B71 File Offset: 0x00061F71
		[SkillAttribute("poisonAreaRange")]
		public float poisonAreaRange { get; set; }

		// Token: 0x06006288 RID: 25224 RVA: 0x00063B84 File Offset: 0x00061F84
		public void CallbackCreate()
		{
			Entity entity = base.entityWorld.CreateEntity(null);
			// The centre is one radius ahead of firstPlace, so the edge touches it. With range 2
			// the area covers 0 to 4 ahead.
			entity.AddComponent<TransformComponent>(new TransformComponent(this.firstPlace + this.firstPlaceForward * this.poisonAreaRange, UnityEngine.Vector3.right, new CircleCollider(this.poisonAreaRange)));
			base.AddProjectileEntityToList(entity);
		}

		// Token: 0x06006289 RID: 25225 RVA: 0x00063BD8 File Offset: 0x00061FD8
		public void CallbackRemove()
		{
			// The area lasts from event 0 until event 1 clears every projectile.
			base.RemoveAllProjectileEntity();
		}

		// Token: 0x0600628A RID: 25226 RVA: 0x00063BE0 File Offset: 0x00061FE0
		public override void OnCollision(Entity projectile, Entity target, float deltaTime)
		{
			// OnCollision is the only damage path in this class.
			this.DealPercentDamage(target, null);
		}

		// Token: 0x0600628B RID: 25227 RVA: 0x000046AF File Offset: 0x00002AAF
		public override void OnCollisionEnd(Entity projectile, Entity target)
		{
		}
	}
}
