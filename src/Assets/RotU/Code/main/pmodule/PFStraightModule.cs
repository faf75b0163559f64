/*
 * Moves the projectile along movingDir at a speed that changes by acce per second, and never
 * finishes; for example, velocity 4 and dt 0.5 move a unit movingDir by 2. Acceleration stops once
 * velocity leaves the open range between minVelo and maxVelo.
 */
using UnityEngine;

namespace rot.main.pmodule
{
    public class PFStraightModule : IProjectileModule
    {
        public float velocity;
        public float acce;
        public float maxVelo;
        public float minVelo;
        public PFStraightModule(float velocity, float acce =0 , float maxVelo = 1000000000f, float minVelo = -1000000000f)
        {
            this.velocity = velocity;
            this.acce = acce;
            this.maxVelo = maxVelo;
            this.minVelo = minVelo;
        }
        public override bool Process(float dt, ref Vector3 forwardDir, ref Vector3 posAbs, ref Vector3 movingDir)
        {
            if (acce != 0 && velocity < maxVelo && velocity > minVelo)
            {
                velocity += acce * dt;
            }
            posAbs += movingDir* velocity * dt;
            return true;
        }
    }
}
