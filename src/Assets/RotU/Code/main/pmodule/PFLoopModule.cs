/*
 * Runs modules one at a time around a ring. Each frame only the current module is processed. When
 * it finishes, the next one is initialised and becomes current, and the last module wraps back to
 * the first. As long as the ring stays closed, the loop keeps reporting running. AddFirst and
 * AddLast splice more modules into the ring and restart from the first module.
 */
using UnityEngine;

namespace rot.main.pmodule
{
	public class PFLoopModule : IProjectileModule 
	{
		public IProjectileModule startModule;
		public IProjectileModule endModule;
		public IProjectileModule curModule;
		public PFLoopModule(params IProjectileModule[] modules)
		{
            if (modules.Length == 0)
            {
                DLog.LogError("Parameter for projectile_all_module cannot be null or empty");
            }
            else
            {
                startModule = modules[0];
                curModule = startModule;
                for (int i = 0; i < modules.Length - 1; i++)
                {
                    modules[i].nextModule = modules[i + 1];
                }
                endModule = modules[modules.Length - 1];
                endModule.nextModule = startModule;

            }
		}

		public override void Init()
		{
			curModule = startModule;
		}
		public override bool Process(float dt, ref Vector3 forwardDir, ref Vector3 posAbs, ref Vector3 movingDir) 
		{
			// The next module is only initialised here, which clears state from its previous lap;
			// its first Process call comes on the following frame.
			if(!curModule.Process(dt, ref forwardDir, ref posAbs, ref movingDir))
			{
				if(curModule.nextModule != null)
				{
					curModule = curModule.nextModule;
					curModule.Init();
					return true;
				}
				else return false;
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
			endModule.nextModule = startModule;
			curModule = startModule;
		}
		public void AddLast(params IProjectileModule[] modules)
		{
			for (int i = 0; i < modules.Length - 1; i++)
			{
				modules [i].nextModule = modules [i + 1];
			}
			endModule.nextModule = modules[0];
			endModule = modules[modules.Length -1];
			endModule.nextModule = startModule;
			curModule = startModule;
		}
	}
}
