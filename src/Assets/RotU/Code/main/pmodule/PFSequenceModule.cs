/*
 * Runs modules one after another: each frame only the current module is processed. When it
 * finishes, the next one is initialised and becomes current. The sequence reports finished only
 * when the last module finishes. Add appends more modules after the end of the chain, and Init
 * rewinds to the first module.
 */
using UnityEngine;

namespace rot.main.pmodule
{
	public class PFSequenceModule : IProjectileModule 
	{
		public IProjectileModule startModule;
		public IProjectileModule curModule;
		public PFSequenceModule(params IProjectileModule[] modules)
		{
            if (modules.Length == 0)
            {
                DLog.LogError("Parameter for projectile_sequence_module cannot be null or empty");
            }
            else
            {
                curModule = modules[0];
                startModule = curModule;
                for (int i = 0; i < modules.Length - 1; i++)
                {
                    modules[i].nextModule = modules[i + 1];
                }
                modules[modules.Length - 1].nextModule = null;
            }
		}
		//順序使用所有module的內容。
		public override bool Process(float dt, ref Vector3 forwardDir, ref Vector3 posAbs, ref Vector3 movingDir) 
		{
			// The next module is only initialised here; its first Process call comes on the
			// following frame.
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
		public override void Init()
		{
			curModule = startModule;
		}
		public void Add(params IProjectileModule[] modules)
		{
			IProjectileModule lastModule = curModule;
			while(lastModule.nextModule != null)
			{
				lastModule = lastModule.nextModule;
			}
			for (int i = 0; i < modules.Length - 1; i++)
			{
				modules [i].nextModule = modules [i + 1];
			}
			lastModule.nextModule = modules [0];
		}
	}
}
