/*
 * Fires a volley of straight-flying projectiles, one per frame event, each launched from its own
 * offset around the caster and all sharing the direction the caster faced at the first shot. The
 * caster's movement is locked from construction until the last projectile is out or the skill
 * exits, whichever comes first, and a flag makes the unlock happen once. Each projectile that
 * collides deals percent damage.
 */
using rot.effectEditor;
using rot.main.components;
using rot.main.pmodule;
using rot.main.skill;
using rot.utils;
using UnityEngine;
using TEventType = System.String;

namespace rot.main.thenewskill
{
    public class InfiniteFireSkill : TheNewActiveSkillRoutine
    {
        private int count;
        private string[] effects;
        private float projectileSpeed;
        /// <summary>
        /// These are default slot positions, and the constructor overwrites every entry with the
        /// offset0–offset6 property values. x is sideways along the caster's right, z is along the
        /// firing direction, and y is not used.
        /// </summary>
        private Vector3[] offsets = new Vector3[]{
        new Vector3(-0.25f, 0, 2),
        new Vector3(-1, 0, -5.7f),
        new Vector3(-0.25f, 0, -1.3f),
        new Vector3(-2.1f, 0, -1.2f),
        new Vector3(0.35f, 0, -7.5f),
        new Vector3(2.3f, 0, 0.6f),
        new Vector3(-3f, 0, -1.5f),
        };
        private float damageRange = 0.6f;
        private int numOfArrow;
        private int lockMovementKey;
        private bool isLockKeyRemove;

        public InfiniteFireSkill(Artemis.Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            offsets[0] = offset0;
            offsets[1] = offset1;
            offsets[2] = offset2;
            offsets[3] = offset3;
            offsets[4] = offset4;
            offsets[5] = offset5;
            offsets[6] = offset6;

            // There is one projectile and one effect per frame event, and count walks through
            // effects and offsets in firing order.
            numOfArrow = skillEffectData.frameEventCallback.Count;
            effects = new string[numOfArrow];
            for (int i = 0; i < numOfArrow; i++)
            {
                effects[i] = SetEffect(i);
                AddCallbackEvent(i, callback);
            }
            projectileSpeed = actionBlocks[0].speed;
            restBetweenHit = 0.15f;
            // The key is taken at construction, so movement stays locked through the whole volley
            // until RemoveLockkey gives it back.
            lockMovementKey = self.GetComponent<MovementComponent>().GetLockMobilityKey();
        }

        #region SKILL DATA

        [SkillAttribute("Offset0")]
        public Vector3 offset0 { get; set; }

        [SkillAttribute("Offset1")]
        public Vector3 offset1 { get; set; }

        [SkillAttribute("Offset2")]
        public Vector3 offset2 { get; set; }

        [SkillAttribute("Offset3")]
        public Vector3 offset3 { get; set; }

        [SkillAttribute("Offset4")]
        public Vector3 offset4 { get; set; }

        [SkillAttribute("Offset5")]
        public Vector3 offset5 { get; set; }

        [SkillAttribute("Offset6")]
        public Vector3 offset6 { get; set; }

        #endregion

        public Vector3 projDir;

        public void callback()
        {
            // The direction is captured on the first shot only, so the caster turning mid-volley
            // does not bend later shots.
            if (count == 0)
                projDir = selfTransform.forward.normalized;
            // This is forward turned a quarter on the ground plane: facing (0,0,1) gives right =
            // (1,0,0), so offset (-0.25,0,2) spawns 0.25 to the left and 2 ahead.
            Vector3 right = new Vector3(projDir.z, 0, -projDir.x);

            Artemis.Entity e = entityWorld.CreateEntity();
            e.AddComponent(new TransformComponent(selfTransform.absolutePos + offsets[count].z * projDir + offsets[count].x * right, projDir, new CircleCollider(damageRange)));
            e.AddComponent(new ObjectMediatorComponent(effects[count], selfTransform.absolutePosWorldView, projDir));
            e.AddComponent(new ProjectileComponent(new PFStraightModule(projectileSpeed, 0, 1000000000, -1000000000)));

            AddProjectileEntityToList(e);

            count++;
            if (count >= numOfArrow)
                RemoveLockkey();
        }

        public override void OnCollision(Artemis.Entity projectile, Artemis.Entity target, float deltaTime)
        {
            DealPercentDamage(target, new DamageInfo(target, this, 4, 1, self));
        }

        public override void OnExit()
        {
            RemoveLockkey();
            base.OnExit();
        }
        
        public void RemoveLockkey()
        {
            // Both the last callback and OnExit call this, so the flag ensures the lock key is
            // returned once.
            if (!isLockKeyRemove)
            {
                isLockKeyRemove = true;
                self.GetComponent<MovementComponent>().RemoveLockMobilityKey(lockMovementKey);
            }
        }
    }
}
