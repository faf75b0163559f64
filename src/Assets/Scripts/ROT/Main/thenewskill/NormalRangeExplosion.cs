/*
 * Turns the first collision of a third-attack projectile into an area explosion: a circle of
 * explosionDamRange placed from the hit target's transform is checked with DefaultActionOnTarget,
 * and an effect spawns at the target.
 */
using rot.effectEditor;
using rot.main.components;
using rot.main.skill;

namespace rot.main.thenewskill
{
    public class NormalRangeExplosion : ThirdAttackSkillRoutine
    {
        #region SKILL DATA
        [SkillAttribute("Explosion dam range")]
        public float explosionDamRange { get; set; }
        #endregion
        string explosionPath;
        public NormalRangeExplosion(Artemis.Entity self, EntityAbilities abilities, ThirdAttackData3 skillEffectData)
            : base(self, abilities, skillEffectData)
        {

            explosionPath = SetEffect(0);
        }


        private bool collided;
        public override void OnCollision(Artemis.Entity projectile, Artemis.Entity target, float deltaTime)
        {
            // The flag lives on the routine, so later collisions of any of its projectiles do
            // nothing.
            if (collided)
                return;
            collided = true;
            TransformComponent _t = new TransformComponent(target.GetComponent<TransformComponent>(), new CircleCollider(explosionDamRange));
            ObjectPool.SpawnEffect(explosionPath, target.GetComponent<TransformComponent>().absolutePosWorldView);
            DetermineTargetsInCollider(_t, DefaultActionOnTarget);

            // Projectiles without a ProjectileComponent skip this step, and others record that
            // they collided and with which target.
            if (projectile.HasComponent<ProjectileComponent>())
            {
                ProjectileComponent pjComponent = projectile.GetComponent<ProjectileComponent>();
                pjComponent.isCollided = true;
                pjComponent.entityCollided = target;
            }
        }
    }
}
