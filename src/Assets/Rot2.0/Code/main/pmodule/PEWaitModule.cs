/*
 * Holds a projectile chain step for a fixed time: it reports still running until delay seconds of
 * dt have passed, then reports finished and rewinds countdown for reuse.
 */
using UnityEngine;

namespace rot.main.pmodule
{
	public class PEWaitModule : IProjectileModule 
	{
		float delay;
		float countdown;
		public PEWaitModule(float delay)
		{
			this.delay = delay;
			countdown = delay;
		}
		public override bool Process(float dt, ref Vector3 forwardDir, ref Vector3 posAbs, ref Vector3 movingDir) 
		{
			if(countdown > 0)
			{
				countdown -= dt;
				if(countdown <= 0)
				{
					countdown = delay;
					return false;
				}
			}
			return true;
		}
		public override void Init()
		{
			countdown = delay;
		}
	}
}
