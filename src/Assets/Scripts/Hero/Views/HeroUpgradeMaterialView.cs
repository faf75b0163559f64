/*
 * Builds six material card slots under a table, each reparented into its own consume-effect
 * object, and fills or clears them as materials are added or removed. PlayEffects locks the slots
 * and plays the consume effect on each occupied slot a quarter second apart, aimed at a target
 * position. It then waits 1.5 s, unlocks, clears all slots and dispatches completeSignal. While
 * locked, Reset does nothing, so the cards stay visible during the animation.
 */
using UnityEngine;
using System.Collections;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using rot.main.datamanager;
using drataTo.Utils.Core;
using Logger.Scripts;

namespace rot.main.view
{
	public class HeroUpgradeMaterialView : View {
	    private const int MATERIAL_COUNT = 6;
	    public UITable table;
	    public Signal completeSignal = new Signal();
	    private HeroUpgradeCardView[] cardViews;
	    private UpgradeConsumeMaterialEffectView[] effects;
	    private bool lockMaterial;
	    
	    void Awake()
	    {    	
	        cardViews = new HeroUpgradeCardView[MATERIAL_COUNT];
	        var prefab = Service.Get<RotAssetLoader>().Load<GameObject>("GUIPrefabs/Inventory/BaseInventoryItem");
	        
	        var prefabEff = Service.Get<RotAssetLoader>().Load<GameObject>("Effect/Effect_UI/Misc/Prefabs/UpgradeConsumeMaterialEffect");
	        
			for(int i = 0; i < cardViews.Length; i++)
	        {
	        	var item = NGUITools.AddChild(table.gameObject, prefab);
	        	InventoryTools.MapClassValue<HeroUpgradeCardView>(item);
	            cardViews[i] = item.GetComponent<HeroUpgradeCardView>();
	        }
	        
	        // Lays out the cards before the effects are created, so each effect copies its card's
	        // arranged position.
	        table.Reposition();
	        SetupEffects(prefabEff);
	    }
	    
	    public void Reset()
	    {
	        if(lockMaterial)
	        {
	            return;
	        }
	        
	        for(int i = 0; i < cardViews.Length; i++)
	        {
	        	cardViews[i].Show(null);
	        	effects[i].Reset();
	        }
	    }
		
		public void AddMaterial(HeroCollectData collectData)
		{
			for(int i = 0; i < cardViews.Length; i++)
	        {
                // Fills the first empty slot; when all six are filled the material is not shown.
                if(cardViews[i].type == CardViewType.NONE)
                {
                    cardViews[i].Show(collectData);
                    effects[i].Reset();
                	break;
                }
	        }
		}
		
		public void RemoveMaterial(HeroCollectData collectData)
		{
			for(int i = 0; i < cardViews.Length; i++)
	        {
                // Clears only the first slot showing this collect ID.
                if(cardViews[i].IsShowCollectData(collectData.collectID))
                {
                    cardViews[i].Show(null);
                    break;
                }
	        }
		}
	    
	    public void PlayEffects(int matAmount, Vector3 targetPos)
	    {
	        lockMaterial = true;
	        StartCoroutine(PlayEff(matAmount, targetPos));
	    }
	    
	    private IEnumerator PlayEff(int matAmount, Vector3 targetPos)
	    {
	    	for(int i = 0; i < MATERIAL_COUNT; i++)
	    	{
				// Slots with collect ID -1 count as empty and add no delay. Example: three
				// occupied slots start at 0, 0.25 and 0.5 s, and Complete runs 0.75 + 1.5 = 2.25 s
				// after the start.
				if(cardViews[i].collectID > -1)
				{
					effects[i].Play(targetPos);
	            	yield return new WaitForSeconds(0.25f);
	        	}

	        }
	        yield return new WaitForSeconds(1.5f);
	        Complete();
	    }

	    private void Complete()
	    {
	        // The unlock must come first; otherwise Reset would return early and the cards would
	        // stay shown.
	        lockMaterial = false;
	        Reset();
	        completeSignal.Dispatch();
	    }
	    
	    private void SetupEffects(GameObject prefabEff)
	    {
	    	effects = new UpgradeConsumeMaterialEffectView[MATERIAL_COUNT];
	    	
	    	for(int i = 0; i < MATERIAL_COUNT; i++)
	    	{
				var obj = NGUITools.AddChild(table.gameObject, prefabEff);
				var view = obj.GetComponent<UpgradeConsumeMaterialEffectView>();
				effects[i] = view;
				obj.transform.localPosition = cardViews[i].transform.localPosition;
				// Each card becomes a child of its effect's container, so the container tweens
				// carry the card.
				cardViews[i].transform.parent = view.container;
	    	}	  
	    }
	}
}
