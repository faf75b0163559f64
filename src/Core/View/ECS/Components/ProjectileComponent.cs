/*
 * Delegates projectile movement to an IProjectileModule, which updates the forward direction and
 * position by reference. Also tracks the last collided entity.
 */
namespace rot.main.components
{
    using Artemis;
    using Artemis.Interface;
    using rot.main.pmodule;
    using UnityEngine;

    public class ProjectileComponent : IComponent
    {
        public IProjectileModule module;
        public bool isCollided = false;
        public Entity entityCollided;
        public Entity projectileTarget;

		public ProjectileComponent(IProjectileModule module)
        {
            this.module = module;
        }

		/// <summary>
		/// Leaves module null, so Process cannot run until one is assigned.
		/// </summary>
		public ProjectileComponent(){
		}

        public void UpdateCollision(Entity collidedTarget)
        {
            this.isCollided = true;
            this.entityCollided = collidedTarget;
        }

		public void Process(float dt, ref Vector3 forwardDir, ref Vector3 absPos)
        {
            this.module.Process(dt, ref forwardDir, ref absPos);
            // isCollided is cleared after each step, while entityCollided keeps its last value.
            this.isCollided = false;
        }

		public void Process(float dt, ref Vector3 forwardDir, ref Vector3 absPos, ref Vector3 movingDir)
		{
			this.module.Process(dt, ref forwardDir, ref absPos, ref movingDir);
			this.isCollided = false;
		}
    }
}
