/*
 * Runs every module in a linked list within the same frame, in order, and stops at the first one
 * that reports finished. The group therefore finishes as soon as any member does. The constructor
 * chains the given modules through nextModule. AddFirst and AddLast splice more modules in before
 * or after the existing chain.
 */
using UnityEngine;

namespace rot.main.pmodule
{
	public class PFAllModule : IProjectileModule 
	{
		public IProjectileModule startModule;
		public PFAllModule(params IProjectileModule[] modules)
		{
            if(modules.Length == 0)
            {
                DLog.LogError("Parameter for projectile_all_module cannot be null or empty");
            }
            else
            {
                startModule = modules[0];
                for (int i = 0; i < modules.Length - 1; i++)
                {
                    modules[i].nextModule = modules[i + 1];
                }
                // A null end is what stops the Process loop below.
                modules[modules.Length - 1].nextModule = null;
            }
		}
		public override bool Process(float dt, ref Vector3 forwardDir, ref Vector3 posAbs, ref Vector3 movingDir) 
		{
			// Each member sees the position and directions as already changed by the members
			// before it in this frame; members after a finished one are skipped for that frame.
			for(IProjectileModule module = startModule; module != null; module = module.nextModule)
			{
				if(!(module.Process(dt, ref forwardDir, ref posAbs, ref movingDir)))
				{
					return false;
				}
			}
			return true;//都沒有return 代表都進行完畢。return true代表還沒結束(姑且稱client side)。
		}
		public void AddFirst(params IProjectileModule[] modules)
		{
			for (int i = 0; i < modules.Length - 1; i++)
			{
				modules [i].nextModule = modules [i + 1];
			}
			modules[modules.Length -1].nextModule = startModule;
			startModule = modules[0];
		}
		public void AddLast(params IProjectileModule[] modules)
		{
			IProjectileModule preModule = startModule;
			while(preModule.nextModule != null)
			{
				preModule = preModule.nextModule;
			}
			for (int i = 0; i < modules.Length - 1; i++)
			{
				modules [i].nextModule = modules [i + 1];
			}
			preModule.nextModule = modules[0];
		}
	}
}
