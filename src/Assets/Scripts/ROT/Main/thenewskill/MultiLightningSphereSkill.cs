/*
 * Reacts only to collisions of projectiles the base routine drives. Each hit, with a 0.6 s
 * restBetweenHit, deals percent damage and sometimes spawns the effect from SetEffect(4) at the
 * target.
 */
using rot.effectEditor;
using rot.main.components;
using rot.main.skill;
using rot.utils;
using TEventType = System.String;

namespace rot.main.thenewskill
{
    public class MultiLightningSphereSkill : TheNewActiveSkillRoutine
    {
        public string behitEffect;

        public MultiLightningSphereSkill(Artemis.Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            behitEffect = SetEffect(4);
            restBetweenHit = 0.6f;
        }

        public override void OnCollision(Artemis.Entity projectile, Artemis.Entity target, float deltaTime)
        {
            // RangeFloat(0, 1) < 0.5 gives the hit effect a one-in-two chance.
            if (Tools.Random.RangeFloat(0, 1) < 0.5f)
            {
                ObjectPool.SpawnEffect(behitEffect, target.GetComponent<TransformComponent>().absolutePosWorldView);
            }
            DealPercentDamage(target, new DamageInfo(target, this, 3, 0.7f, self));
        }
    }
}
