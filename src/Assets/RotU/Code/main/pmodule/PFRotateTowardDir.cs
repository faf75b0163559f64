/*
 * Steers movingDir toward a fixed normalized direction by at most the angular speed times dt
 * radians per frame. The length of movingDir never changes, and the step never finishes. The
 * angular speed can accelerate, and acceleration stops once the speed leaves the open range
 * between minSpd and maxSpd.
 */
using UnityEngine;

namespace rot.main.pmodule
{
    public class PFRotateTowardDir : IProjectileModule
    {
        Vector3 targetDirection;
        float angleSpeedInRadian;
        float acce;
        float maxSpd;
        float minSpd;
        public PFRotateTowardDir(Vector3 targetDirection, float angleSpeedInRadian, float acce = 0, float maxSpd = 1000000000f, float minSpd = -1000000000f)
        {
            this.targetDirection = targetDirection.normalized;
            this.angleSpeedInRadian = angleSpeedInRadian;
            this.acce = acce;
            this.maxSpd = maxSpd;
            this.minSpd = minSpd;
        }
        public override bool Process(float dt, ref Vector3 forwardDir, ref Vector3 posAbs, ref Vector3 movingDir)
        {
            if (acce != 0 && angleSpeedInRadian < maxSpd && angleSpeedInRadian > minSpd)
            {
                angleSpeedInRadian += acce * dt;
            }
            movingDir = Vector3.RotateTowards(movingDir, targetDirection, angleSpeedInRadian * dt, 0);
            return true;
        }
    }
}
