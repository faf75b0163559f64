/*
 * Stateless step that never moves the projectile and always returns the value fixed at
 * construction: true keeps a chain running forever, while false finishes immediately.
 */
using UnityEngine;

namespace rot.main.pmodule
{
    public class PFEmptyModule : IProjectileModule
    {
        private bool defaultReturnValue;
        public PFEmptyModule(bool defaultReturnValue)
        {
            this.defaultReturnValue = defaultReturnValue;
        }
        public override bool Process(float dt, ref Vector3 forwardDir, ref Vector3 posAbs, ref Vector3 movingDir)
        {
            return defaultReturnValue;
        }
    }
}
