/*
 * Spawns a pooled offscreen-indicator effect under the HUD root, choosing the gold prefab when
 * isGoldIndicator is set.
 */
using Artemis.Interface;
using UnityEngine;

namespace rot.main.components
{
    public class OffscreenIndicatorComponent : IComponent
    {
        public GameObject offscreenIndicator;
		public bool isGoldIndicator;

		public OffscreenIndicatorComponent(bool isGoldIndicator=false)
        {
			this.isGoldIndicator = isGoldIndicator;
        }

		public void SpawnIndicator(){


			// Each call spawns a new indicator and overwrites the stored reference.
			if(!isGoldIndicator){
				offscreenIndicator = ObjectPool.SpawnEffect("Effect/Effect_UI/Misc/Prefabs/OffscreenIndicator", MonoSingleton<HUDConfigInScene>.instance.Root);
			}
			else{
				offscreenIndicator = ObjectPool.SpawnEffect("Effect/Effect_UI/Misc/Prefabs/OffscreenIndicatorGold", MonoSingleton<HUDConfigInScene>.instance.Root);

			}
		}

    }
}
