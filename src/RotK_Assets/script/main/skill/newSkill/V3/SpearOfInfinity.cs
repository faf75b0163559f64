/*
 * Thrusts a spear. The first frame event immediately damages a rectangle at an offset from the
 * caster and leaves a circular projectile entity ahead of the caster. The second frame event
 * removes the first projectile in the list. Targets the projectile touches are damaged through the
 * OnCollision override.
 */
using Artemis;
using UnityEngine;
using Tools = rot.utils.Tools;

using rot.main.skill;
using rot.main.components;

namespace rot.main.thenewskill
{
	public class SpearOfInfinitySkill : TheNewActiveSkillRoutine {
		
        private float mRadius;
        private float damageRange = 2.1f;

		public SpearOfInfinitySkill(
		    Entity self,
		    EntityAbilities abilities,
		    rot.effectEditor.SkillEffectData3 skillEffectData,
		    PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill) {
			
			// A zero or negative length falls back to 3. The rectangle's second size is half the
			// width, or 0.3 when the width is not positive.
			if (mLength <= 0.0f) {
				mLength = 3.0f;
			}
			if (mWidth > 0.0f) {
				mRadius = mWidth / 2.0f;
			}
			else {
				mRadius = 0.3f;
			}
			
			AddCallbackEvent(0, callbackCreateProj); // 主效果开始时的回调内容
			AddCallbackEvent(1, callbackRemoveProj); // 主效果到达范围极限时的回调内容
			restBetweenHit = 0.3f;
		}

		[SkillAttribute("length")] public float mLength { get; set; }
		[SkillAttribute("width")] public float mWidth { get; set; }
		[SkillAttribute("offset x")] public float offsetX { get; set; }
		[SkillAttribute("offset z")] public float offsetZ { get; set; }

		public void callbackCreateProj(
		    ) {
            Entity circle = entityWorld.CreateEntity();
			// The circle's center is damageRange + 3.5 = 5.6 units ahead, so its near edge sits
			// 3.5 units in front of the caster.
			circle.AddComponent(new TransformComponent(selfTransform.absolutePos + selfTransform.forward * (damageRange + 3.5f), Vector3.right, new CircleCollider(damageRange)));
            AddProjectileEntityToList(circle);
			// offsetZ moves the rectangle along the facing, and offsetX moves it along
			// Tools.Perpendicular of the facing.
			Vector3 dif = selfTransform.forward * offsetZ + Tools.Perpendicular(selfTransform.forward) * offsetX;
            TransformComponent damageArea = new TransformComponent(selfTransform.absolutePos + dif, selfTransform.forward, new RectangleCollider(mLength, mRadius));
            
			DetermineTargetsInCollider(damageArea, ActionOnTarget);
        }
		
		public void callbackRemoveProj(
		    ) {
			// Relies on event 0 having added the circle earlier, so that the list is not empty.
			RemoveProjectileEntityFromList(Projectiles[0]);
		}

        public override void OnCollision(
            Entity projectile,
            Entity target,
            float deltaTime)
         {
			DealPercentDamage(target, new DamageInfo(target, this, 4.0f, 0.8f, self));
		}

		public void ActionOnTarget(
                Entity target
                )
		{
			DealPercentDamage(target, new DamageInfo(target, this, 3.5f, 0.8f, self));
		}
	}
}
